/*
 * Lets buddy groups sort by group name through IComparable.
 */
using System;
namespace SyraLin
{
	public class BuddyGroups : IComparable
	{
		public string GroupName = "";
		#region IComparable Members

		public int CompareTo(object obj)
		{
			// A null argument counts as equal, returning zero.
			if(obj == null)
				return 0;
			// An argument of any other type throws InvalidCastException.
			BuddyGroups bList = (BuddyGroups)obj;
			int bReturn = this.GroupName.CompareTo(bList.GroupName);
			if(bReturn == 0)
			{
				bReturn = this.GroupName.CompareTo(bList.GroupName);
			}
			
			bList = null;
			return bReturn;
		}
		#endregion
	}
}
