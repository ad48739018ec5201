/*
 * Plain records for leads, cases and tasks used with transcripts; each constructor copies its
 * arguments into public fields with surrounding whitespace trimmed, and leads and cases each start
 * with their own empty ArrayList for tasks.
 */
using System;
using System.Collections;
namespace SyraLin.UserControls
{
	/// <summary>
	/// Lead object for transcripts
	/// </summary>
	public class Sf_Lead
	{
		public string id;
		public string fname;
		public string lname;
		public string company;
		public string title;
		public string website;
		public string street;
		public string city;
		public string state;
		public string country;
		public string postalcode;
		public string email;
		public string phone;
		public string opNotes;
		public string source;
		public ArrayList lead_tasklist;

		/// <summary>
		/// Every one of the fifteen arguments is trimmed, so each must be non-null or the
		/// constructor throws NullReferenceException before the object exists; lead_tasklist starts
		/// empty, never null.
		/// </summary>
		public Sf_Lead( string lead_id, string lead_fname, string lead_lname, string lead_company, string lead_title, string lead_website, string lead_street, string lead_city, string lead_state,
					string lead_country, string lead_postalcode, string lead_email, string lead_phone, string lead_opNotes, string lead_source )
		{
			id = lead_id.Trim();
			fname = lead_fname.Trim();
			lname = lead_lname.Trim();
			company = lead_company.Trim();
			title = lead_title.Trim();
			website = lead_website.Trim();
			street = lead_street.Trim();
			city = lead_city.Trim();
			state = lead_state.Trim();
			country = lead_country.Trim();
			postalcode = lead_postalcode.Trim();
			email = lead_email.Trim();
			phone = lead_phone.Trim();
			opNotes = lead_opNotes.Trim();
			source = lead_source.Trim();
			lead_tasklist = new ArrayList();
		}
	}

	/// <summary>
	/// Case object for transcripts
	/// </summary>
	public class Sf_Case
	{
		public string id;
		public string supname;
		public string supcompany;
		public string supemail;
		public string supphone;
		public string opNotes;
		public string origin;
		public ArrayList case_tasklist;

		/// <summary>
		/// The same rule holds here: all seven arguments are trimmed and must be non-null, and
		/// case_tasklist starts as an empty list.
		/// </summary>
		public Sf_Case( string case_id, string case_supname, string case_supcompany, string case_supemail, string case_supphone, string case_opNotes, string case_origin )
		{
			id = case_id.Trim();
			supname = case_supname.Trim();
			supcompany = case_supcompany.Trim();
			supemail = case_supemail.Trim();
			supphone = case_supphone.Trim();
			opNotes = case_opNotes.Trim();
			origin = case_origin.Trim();
			case_tasklist = new ArrayList();
		}
	}

	/// <summary>
	/// Task object for transcripts
	/// </summary>
	public class Sf_Task
	{
		public string who_what_id;
		public string id;
		public string subject;
		public string chathistory;

		public Sf_Task( string task_who_what_id, string task_id, string task_subject, string task_chathistory )
		{
			who_what_id = task_who_what_id.Trim();
			id = task_id.Trim();
			// Subject is the only field stored untrimmed, so its leading and trailing spaces are
			// kept and a null subject is accepted; the other three arguments are trimmed and must
			// be non-null.
			subject = task_subject;
			chathistory = task_chathistory.Trim();
		}
	}
}
