/*
 * Answers licensing questions about on-demand features by scanning the feature list on the client
 * object of a shared main-form reference, and ranks that list for display. Every method reads
 * _ParentForm, which must be assigned before use; while it or its client is null, the checks
 * return false, the lookups null and the seat count 1. The list-building methods reuse the
 * single-feature predicates, so their membership rules are exactly those predicates' rules.
 * FeatureNeedsAttention also writes seat and site limits into Settings, so calling it changes
 * state that other code reads.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SyraLin {
    /// <summary>
    /// All members are static, so one shared reference serves every caller in the process.
    /// </summary>
    public class FeatureManager {
        /// <summary>
        /// Shared entry point to the connected client; it is assigned outside this class, and every
        /// method here returns its fallback value until both it and its CS_AGSXMPP_Client are
        /// non-null.
        /// </summary>
        public static frmMainhWnd _ParentForm;

        /// <summary>
        /// True when some entry with this ID is in a trial that has not expired; a subscribed
        /// feature that is not on trial returns false here. Null entries are skipped.
        /// </summary>
        public static bool isFeatureTrialed(int ID) {
            if (_ParentForm == null) return false;
            if (_ParentForm.CS_AGSXMPP_Client == null) return false;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && fod.ID == ID && fod.IsOnTrial && !fod.TrialExpired)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Counts a feature as subscribed only while the subscription is not marked for
        /// cancellation, so a feature in its cancellation period reports false here and true in
        /// isCanceled.
        /// </summary>
        public static bool isSubscribed(int ID) {
            if (_ParentForm == null) return false;
            if (_ParentForm.CS_AGSXMPP_Client == null) return false;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && fod.ID == ID && fod.IsSubscribed && !fod.SubscriptionMarkedForCancellation)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Checks only the cancellation flag and ignores IsSubscribed, so any entry flagged for
        /// cancellation matches.
        /// </summary>
        public static bool isCanceled(int ID) {
            if (_ParentForm == null) return false;
            if (_ParentForm.CS_AGSXMPP_Client == null) return false;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && fod.ID == ID && fod.SubscriptionMarkedForCancellation)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when the matching feature is unsubscribed and its trial has expired, for
        /// the IDs listed in the switch. The loop does not stop at the first match, so with several
        /// entries of the same ID the flag stays true once any one sets it, and later entries can
        /// overwrite the Settings values.
        /// </summary>
        public static bool FeatureNeedsAttention(int ID) {
            if (_ParentForm == null) return false;
            if (_ParentForm.CS_AGSXMPP_Client == null) return false;

            bool _needsattention = false;
            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod.ID == ID) {
                    // Cases 4 and 6 also refresh limits in Settings: an expired unsubscribed trial
                    // drops the limit to a base value, a running trial takes it from FODValue, and
                    // a subscribed feature leaves it unchanged.
                    switch (fod.ID) {
                        case 1:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 2:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 3:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 4:
                            if (!fod.IsSubscribed) {
                                if (fod.TrialExpired) {
                                    _needsattention = true;
                                    // Example: ID 4 unsubscribed with an expired trial sets
                                    // fod_OperatorSeats to 2 and returns true; on an active trial
                                    // with FODValue 5 it sets 5 and returns false.
                                    Settings.fod_OperatorSeats = 2;
                                } else {
                                    if (fod.IsOnTrial)
                                        Settings.fod_OperatorSeats = Convert.ToInt32(fod.FODValue);
                                }
                            }
                            break;
                        case 5:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 6:
                            if (!fod.IsSubscribed) {
                                if (fod.TrialExpired) {
                                    _needsattention = true;
                                    // Same pattern as case 4, with a base site allowance of 1.
                                    Settings.fod_Total_Sites_Allowed = 1;
                                } else {
                                    if (fod.IsOnTrial)
                                        Settings.fod_Total_Sites_Allowed = Convert.ToInt32(fod.FODValue);
                                }
                            }
                            break;
                        case 8:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 9:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 10:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 11:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 17:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 19:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 23:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        case 24:
                            if (!fod.IsSubscribed)
                                if (fod.TrialExpired) _needsattention = true;
                            break;
                        default:    // no 7,12,13,14,15,16,18,20,21,22,25 - exhibit no nagging patterns!
                            break;
                    }
                }
            }

            return _needsattention;
        }

        /// <summary>
        /// Active means either a live subscription not marked for cancellation or an unexpired
        /// trial, so the result is true whenever isSubscribed or isFeatureTrialed is true for the
        /// same ID.
        /// </summary>
        public static bool IsActiveFeature(int ID) {
            if (_ParentForm == null) return false;
            if (_ParentForm.CS_AGSXMPP_Client == null) return false;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && fod.ID == ID) {
                    if (fod.IsSubscribed && !fod.SubscriptionMarkedForCancellation)
                        return true;
                    if (fod.IsOnTrial && !fod.TrialExpired)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True as soon as any entry, whatever its ID, has a subscription not marked for
        /// cancellation.
        /// </summary>
        public static bool HasSubscribedFeatures() {
            if (_ParentForm == null) return false;
            if (_ParentForm.CS_AGSXMPP_Client == null) return false;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && fod.IsSubscribed && !fod.SubscriptionMarkedForCancellation)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Counts distinct operator IDs, seeding the list with the signed-in user's ID so the
        /// result is at least 1 once the form, client and auth item are present. Example: current
        /// user 7 and operators 7, 9, 9 give the list {7, 9} and a total of 2. ArrayList.Contains
        /// compares with Equals, so an ID is only deduplicated against an equal value of the same
        /// type.
        /// </summary>
        public static int GetOperatorSeatTotal() {
            if (_ParentForm == null) return 1;
            if (_ParentForm.CS_AGSXMPP_Client == null) return 1;
            if (_ParentForm.MyAuthItem == null) return 1;

            ArrayList arlDistinctOperators = new ArrayList();
            arlDistinctOperators.Add(_ParentForm.MyAuthItem.UserID);    // Always one for the current operator

            int OperatorTotal = 0;
            foreach (CSAPIOBJRef.APIObjects.oOperator _Op in
                _ParentForm.CS_AGSXMPP_Client.Operators) {
                if (!arlDistinctOperators.Contains(_Op.ID)) { // Don't count operators multiple times
                    arlDistinctOperators.Add(_Op.ID);
                }
            }

            OperatorTotal = arlDistinctOperators.Count;
            arlDistinctOperators = null;
            return OperatorTotal;
        }

        /// <summary>
        /// Returns the last entry with the ID, since the loop does not stop on a match. When no
        /// entry matches, the result is a freshly constructed oFeatureOnDemand rather than null, so
        /// a null result means only that the form or client is missing.
        /// </summary>
        public static CSAPIOBJRef.APIObjects.oFeatureOnDemand GetFeature(int ID) {
            if (_ParentForm == null) return null;
            if (_ParentForm.CS_AGSXMPP_Client == null) return null;

            CSAPIOBJRef.APIObjects.oFeatureOnDemand _objFOD = new CSAPIOBJRef.APIObjects.oFeatureOnDemand();
            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && fod.ID == ID) {
                    _objFOD = fod;
                }
            }

            return _objFOD;
        }

        /// <summary>
        /// Builds an array of trialed entries, growing it by one slot per match and copying the old
        /// contents, so order follows the feature list. The test calls isFeatureTrialed by ID,
        /// which rescans the whole list: with two entries sharing an ID, both are included if
        /// either one is on an unexpired trial. Returns an empty array when nothing matches and
        /// null when the form or client is missing.
        /// </summary>
        public static CSAPIOBJRef.APIObjects.oFeatureOnDemand[] GetTrialFeatures() {
            if (_ParentForm == null) return null;
            if (_ParentForm.CS_AGSXMPP_Client == null) return null;

            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] objFODs = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[0];
            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] array;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && isFeatureTrialed(fod.ID)) {
                    // Resize the array:
                    array = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[objFODs.Length + 1];
                    // The new array is one longer, so Math.Min always yields objFODs.Length here
                    // and the final slot is left free for the current entry.
                    Array.Copy(objFODs, array, Math.Min(objFODs.Length, array.Length));
                    objFODs = array;

                    objFODs[objFODs.Length - 1] = new CSAPIOBJRef.APIObjects.oFeatureOnDemand();
                    objFODs[objFODs.Length - 1] = fod;

                    array = null;
                }
            }

            return objFODs;
        }

        /// <summary>
        /// Same building pattern as GetTrialFeatures, selecting by isSubscribed, so entries marked
        /// for cancellation are left out.
        /// </summary>
        public static CSAPIOBJRef.APIObjects.oFeatureOnDemand[] GetSubscribedFeatures() {
            if (_ParentForm == null) return null;
            if (_ParentForm.CS_AGSXMPP_Client == null) return null;

            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] objFODs = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[0];
            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] array;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && isSubscribed(fod.ID)) {
                    // Resize the array:
                    array = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[objFODs.Length + 1];
                    Array.Copy(objFODs, array, Math.Min(objFODs.Length, array.Length));
                    objFODs = array;

                    objFODs[objFODs.Length - 1] = new CSAPIOBJRef.APIObjects.oFeatureOnDemand();
                    objFODs[objFODs.Length - 1] = fod;

                    array = null;
                }
            }

            return objFODs;
        }

        /// <summary>
        /// Same building pattern, selecting by isCanceled, which ignores IsSubscribed.
        /// </summary>
        public static CSAPIOBJRef.APIObjects.oFeatureOnDemand[] GetCanceledFeatures() {
            if (_ParentForm == null) return null;
            if (_ParentForm.CS_AGSXMPP_Client == null) return null;

            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] objFODs = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[0];
            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] array;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && isCanceled(fod.ID)) {
                    // Resize the array:
                    array = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[objFODs.Length + 1];
                    Array.Copy(objFODs, array, Math.Min(objFODs.Length, array.Length));
                    objFODs = array;

                    objFODs[objFODs.Length - 1] = new CSAPIOBJRef.APIObjects.oFeatureOnDemand();
                    objFODs[objFODs.Length - 1] = fod;

                    array = null;
                }
            }

            return objFODs;
        }

        /// <summary>
        /// Same building pattern, selecting by IsActiveFeature, so a feature appears here if it is
        /// subscribed and not cancelled, or on an unexpired trial.
        /// </summary>
        public static CSAPIOBJRef.APIObjects.oFeatureOnDemand[] GetActiveFeatures() {
            if (_ParentForm == null) return null;
            if (_ParentForm.CS_AGSXMPP_Client == null) return null;

            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] objFODs = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[0];
            CSAPIOBJRef.APIObjects.oFeatureOnDemand[] array;

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                if (fod != null && IsActiveFeature(fod.ID)) {
                    // Resize the array:
                    array = new CSAPIOBJRef.APIObjects.oFeatureOnDemand[objFODs.Length + 1];
                    Array.Copy(objFODs, array, Math.Min(objFODs.Length, array.Length));
                    objFODs = array;

                    objFODs[objFODs.Length - 1] = new CSAPIOBJRef.APIObjects.oFeatureOnDemand();
                    objFODs[objFODs.Length - 1] = fod;

                    array = null;
                }
            }

            return objFODs;
        }

        /// <summary>
        /// Maps each feature ID to a fixed popularity rank and stores the entry in a SortedList
        /// keyed by that rank, so enumerating the result yields features from rank 1 upward.
        /// Example: ID 10 gets key 1 and ID 11 key 2, so they come first. IDs with no case, such as
        /// 12, 13 and 16, are left out. SortedList.Add throws ArgumentException on a duplicate key,
        /// so two entries with the same ID cannot both be added.
        /// </summary>
        public static SortedList PopularityOrder() {
            if (_ParentForm == null) return null;
            if (_ParentForm.CS_AGSXMPP_Client == null) return null;

            SortedList fodList = new SortedList();

            foreach (CSAPIOBJRef.APIObjects.oFeatureOnDemand fod in
                _ParentForm.CS_AGSXMPP_Client.FeatureOnDemands) {
                switch(fod.ID) {
                    case 1:
                        fodList.Add(7, fod);    break;
                    case 2:
                        fodList.Add(10, fod);   break;
                    case 3:
                        fodList.Add(11, fod);   break;
                    case 4:
                        fodList.Add(9, fod);    break;
                    case 5:
                        fodList.Add(12, fod);   break;
                    case 6:
                        fodList.Add(13, fod);   break;
                    case 7:
                        fodList.Add(16, fod);   break;
                    case 8:
                        fodList.Add(19, fod);   break;
                    case 9:
                        fodList.Add(5, fod);    break;
                    case 10:
                        fodList.Add(1, fod);    break;
                    case 11:
                        fodList.Add(2, fod);    break;
                    case 14:
                        fodList.Add(18, fod);   break;
                    case 15:
                        fodList.Add(14, fod);   break;
                    case 17:
                        fodList.Add(17, fod);   break;
                    case 18:
                        fodList.Add(3, fod);    break;
                    case 19:
                        fodList.Add(15, fod);   break;
                    case 20:
                        fodList.Add(8, fod);    break;
                    case 21:
                        fodList.Add(4, fod);    break;
                    case 22:
                        fodList.Add(6, fod);    break;
                    case 23:
                        fodList.Add(20, fod);   break;
                    case 24:
                        fodList.Add(21, fod);   break;
                    case 25:
                        fodList.Add(22, fod);   break;
                }
            }

            return fodList;
        }
    }
}
