/*
 * Stores subscription credentials, an activation code and a subscription state under the
 * application's registry subkey in HKEY_CURRENT_USER, and uses that state to drive the trial,
 * activation, landing-page and purchase flows. Every registry read or write reopens the subkey;
 * the string reads and the state read first create a missing value with a default, so a fresh
 * profile reads as empty strings and the trial state. The stored state is the shared variable:
 * CanEvaluate, HandleSubscriptionResponse and the two online activation methods move it forward,
 * while the message getters, ShowLandingPage, IsInTrial and PurchaseNow only branch on it. The
 * online methods build a request through ManagerBL, send it, parse the reply and then update the
 * registry and GlobalEntity values.
 */
using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using Fenrofen.General;
using Fenrofen.BussinessEntity;
using PellaNex.General;
using Microsoft.Win32;
using PellaNex;

namespace Fenrofen.BussinessLogic{
    public class ManagerSubscriptionBL{

        private const string kUsernameRegKeyName = "Username";
        private const string kPasswordRegKeyName = "Password";
        private const string kActCodeRegKeyName = "ActCode";
        /// <summary>
        /// The state is stored under this name as the integer value of ESubscriptionStatus, so
        /// renumbering or reordering the enum members changes how values already stored on a
        /// machine read back.
        /// </summary>
        private const string kSubscriptionStateRegKeyName = "Wstate";

        #region Subscription Registry Methods
        /// <summary>
        /// Returns "" rather than null when nothing was ever stored, because the helper creates the
        /// value as an empty string first; callers compare against "".
        /// </summary>
        public static string GetUsername()
        {
            return GetSubscriptionRegStringValue(kUsernameRegKeyName);

        }
        public static void SetUsername(string inUsername)
        {
            SetSubscriptionRegStringValue(kUsernameRegKeyName, inUsername);
        }
        public static string GetPassword()
        {
            return GetSubscriptionRegStringValue(kPasswordRegKeyName);
        }
        public static void SetPassword(string inPassword)
        {
            SetSubscriptionRegStringValue(kPasswordRegKeyName, inPassword);
        }
        public static string GetActivationCode()
        {
            return GetSubscriptionRegStringValue(kActCodeRegKeyName);
        }
        public static void SetActivationCode(string inCode)
        {
            SetSubscriptionRegStringValue(kActCodeRegKeyName, inCode);

        }


        /// <summary>
        /// Reads the state as an integer and casts it to the enum; the first call on a profile with
        /// no stored value writes InTrialPeriod, so that call starts the trial.
        /// </summary>
        public static ESubscriptionStatus GetSubscriptionState()
        {
            RegistryKey ThisUserRootRegistry = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
            // The subkey must already exist: OpenSubKey returns null for a missing key, and the
            // next line would then throw. It is opened writable because a missing value may be
            // written.
            RegistryKey ThisWorldMateRegistry = ThisUserRootRegistry.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString, true);
            if (ThisWorldMateRegistry.GetValue(kSubscriptionStateRegKeyName) == null)
            {
                ThisWorldMateRegistry.SetValue(kSubscriptionStateRegKeyName, Convert.ToInt32(ESubscriptionStatus.InTrialPeriod));
            }
            object TempObject = ThisWorldMateRegistry.GetValue(kSubscriptionStateRegKeyName);
            // Convert.ToInt32 turns the boxed registry value back into an int; an integer with no
            // matching member still casts and then falls into the default branches of the switches
            // below.
            return (ESubscriptionStatus)Convert.ToInt32(TempObject);
        }
        /// <summary>
        /// Writes any enum value without checking the current state, so callers decide which
        /// transitions are allowed.
        /// </summary>
        public static void SetSubscriptionState(ESubscriptionStatus inState)
        {
            RegistryKey ThisUserRootRegistry = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
            RegistryKey ThisWorldMateRegistry = ThisUserRootRegistry.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString, true);
            ThisWorldMateRegistry.SetValue(kSubscriptionStateRegKeyName, Convert.ToInt32(inState));
        }

        /// <summary>
        /// Shared by the three string getters; a missing value is created as "" so the method
        /// returns "" rather than null.
        /// </summary>
        private static string GetSubscriptionRegStringValue(string inKeyName)
        {
            RegistryKey ThisUserRootRegistry = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
            RegistryKey ThisWorldMateRegistry = ThisUserRootRegistry.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString, true);
            if (ThisWorldMateRegistry.GetValue(inKeyName) == null)
            {
                ThisWorldMateRegistry.SetValue(inKeyName, "");
            }
            // The cast expects a string value; a value of another registry type stored under the
            // same name would throw here.
            return (string)ThisWorldMateRegistry.GetValue(inKeyName);
        }
        private static void SetSubscriptionRegStringValue(string inKeyName, string inKeyValue)
        {
            RegistryKey ThisUserRootRegistry = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Default);
            RegistryKey ThisWorldMateRegistry = ThisUserRootRegistry.OpenSubKey(GlobalFunctions.gWorldMateDesktopRegistryString, true);
            ThisWorldMateRegistry.SetValue(inKeyName, inKeyValue);
        }
        #endregion

        #region Checking Subscription
        /// <summary>
        /// Rejects an empty password and any password containing a space, a single quote or a
        /// double quote; for example "pa ss" fails and "pa$s" passes. A null argument throws at
        /// IndexOfAny, so callers must pass a string.
        /// </summary>
        public static bool ChkValidPassword(string Value)
        {

            if (Value == "")
            {
                return false;
            }
            char[] InvalidValuesArray = { ' ', '\'', '\"' };

            if (Value.IndexOfAny(InvalidValuesArray, 0) > -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// An empty code counts as valid and any length other than 11 as invalid. For 11 characters
        /// the first ten are folded into a base-31 rolling sum, reduced to 0..25, and the eleventh
        /// must be the upper-case letter at that offset from 'A'. For example a final sum of 3
        /// requires 'D'; a lower-case or digit last character never matches.
        /// </summary>
        public static bool IsSubscriptionCodeValid(string inCode)
        {
            int Sum = 0;
            bool IsCodeValid = false;
            if (inCode.Length == 0)
            {
                return true;
            }

            if (inCode.Length == 11)
            {
                for (int i = 0; i < 10; i++)
                {
                    Sum = 31 * Sum + inCode[i];
                    // Reducing after every step keeps 31 * Sum plus a character within the int
                    // range, so the sum cannot overflow over the ten iterations.
                    Sum %= 67108863;
                }

                Sum %= 26;
                if (Sum == inCode[10] - 'A')
                {
                    IsCodeValid = true;
                }
            }
            return IsCodeValid;
        }

        public static bool ChkValidEmail(string Value)
        {
            if (Value == "" || Value.Length == 0)
            {
                return false;
            }
            if (Value.Length > 255)
            {
                return false;
            }
            int AtPos = Value.IndexOf("@");
            if (AtPos == -1)
            {
                return false;
            }

            if ((Value[0] == '@') || Value[Value.Length - 1] == '@')
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The landing page is shown for every state except SubscriptionActive, including any
        /// stored integer that matches no member.
        /// </summary>
        public static bool ShowLandingPage()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();
            if (SubscriptionStatus == ESubscriptionStatus.SubscriptionActive)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Looks at the stored state only; unlike CanEvaluate it does not check dates, so an ended
        /// trial still counts until CanEvaluate or HandleSubscriptionResponse marks it expired.
        /// </summary>
        public static bool IsInTrial()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();
            if ((SubscriptionStatus == ESubscriptionStatus.InTrialPeriod) || (SubscriptionStatus == ESubscriptionStatus.InExtendedTrialPeriod))
            {

                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the two trial states can evaluate. The expiry is the start date plus the allowed
        /// days, compared by date only, so with a start on the 1st and 14 days the 15th still
        /// returns true and the 16th returns false. On that false result the state is also written
        /// as the matching expired state. Every other state returns false without a write.
        /// </summary>
        public static bool CanEvaluate()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();
            if ((SubscriptionStatus == ESubscriptionStatus.InTrialPeriod) || (SubscriptionStatus == ESubscriptionStatus.InExtendedTrialPeriod))
            {
                DateTime ExpDate = new DateTime();
                ExpDate = GlobalEntity.PrApplicationStartDate;
                ExpDate = ExpDate.AddDays(GlobalEntity.PrHowMuchDaysAppCanWork);
                if (ExpDate.Date >= DateTime.Now.Date)
                {
                    return true;
                }
                if (SubscriptionStatus == ESubscriptionStatus.InTrialPeriod)
                {
                    SetSubscriptionState(ESubscriptionStatus.TrialExpired);
                }

                if (SubscriptionStatus == ESubscriptionStatus.InExtendedTrialPeriod)
                {
                    SetSubscriptionState(ESubscriptionStatus.ExtendedTrialExpired);
                }
            }
            return false;
        }

        /// <summary>
        /// One extension is allowed: the extended states and an expired subscription block it,
        /// while InTrialPeriod, TrialExpired, SubscriptionActive and unmatched values return true.
        /// </summary>
        public static bool CanExtendEvaluation()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();
            if ((SubscriptionStatus == ESubscriptionStatus.InExtendedTrialPeriod) || (SubscriptionStatus == ESubscriptionStatus.ExtendedTrialExpired) || (SubscriptionStatus == ESubscriptionStatus.SubscriptionExpired))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any non-empty server message is shown first. When inShouldLock is true, each running
        /// state moves to its expired counterpart; already expired states and unmatched values are
        /// left unchanged, and false changes nothing.
        /// </summary>
        public static void HandleSubscriptionResponse(bool inShouldLock, string inSamMessage)
        {


            if (inSamMessage != "")
            {
                ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
                MessageBox.Show(inSamMessage, ThisResourceManager.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            switch(GetSubscriptionState())
            {
                case ESubscriptionStatus.InTrialPeriod:
                    if (inShouldLock == true)
                    {
                        SetSubscriptionState(ESubscriptionStatus.TrialExpired);
                    }
                    break;
                case ESubscriptionStatus.InExtendedTrialPeriod:
                    if (inShouldLock == true)
                    {
                        SetSubscriptionState(ESubscriptionStatus.ExtendedTrialExpired);
                    }
                    break;

                case ESubscriptionStatus.SubscriptionActive:
                    if (inShouldLock == true)
                    {
                        SetSubscriptionState(ESubscriptionStatus.SubscriptionExpired);
                    }
                    break;

                
            }
        }
        #endregion

        #region Online Activation
        /// <summary>
        /// Only Cancel counts as a refusal; closing the dialog with its close box also gives
        /// Cancel, and any other result returns true.
        /// </summary>
        public static bool ExtendEvaluation()
        {
            frmEvaluationExtension ThisFrmEvaluation = new frmEvaluationExtension();
            DialogResult ThisDialogResult = ThisFrmEvaluation.ShowDialog();
            ThisFrmEvaluation.Dispose();
            if (ThisDialogResult == DialogResult.Cancel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends credentials with an empty activation code and the last flag set to true, then acts
        /// on the parsed reply. A failed connection returns true without touching any state. A
        /// rejected user gets the server error, if any, and false.
        /// </summary>
        public static bool OnlineActivationExtend(string inUsername, string inPassword)
        {
            ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
            ManagerBL ThisManagerBL = new ManagerBL();
            string OnlineActivationRequest = ThisManagerBL.BuildOnlineActivationRequest(inUsername, inPassword, "", GlobalEntity.PrDeviceID, true);
            string ResponseOnlineActivationRequestString;
            ResponseOnlineActivationRequestString = ThisManagerBL.SendOnlineActivationString(OnlineActivationRequest);
            Protocol.BussinessEntity.OnlineActivationResponse ThisResponse = new Protocol.BussinessEntity.OnlineActivationResponse();
            ThisResponse.Parse(ResponseOnlineActivationRequestString);
            if (ThisResponse.IsConnectionOK() == false)
            {
                return true;
            }
            if (ThisResponse.IsUserLegal() == true)
            {
                MessageBox.Show(ThisResourceManager.GetString("strAccountCreated"), ThisResourceManager.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.None);
                if (ThisResponse.GetSamError() != "")
                {
                    MessageBox.Show(ThisResponse.GetSamError(), ThisResourceManager.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Doubles the allowed trial days held in GlobalEntity, e.g. 14 becomes 28, which
                // moves the expiry that CanEvaluate computes from the same start date.
                GlobalEntity.PrHowMuchDaysAppCanWork += GlobalEntity.PrHowMuchDaysAppCanWork;

                // Credentials are stored only after acceptance, so GetSubscriptionFormMessage2
                // then picks its credentials-present text.
                SetSubscriptionState(ESubscriptionStatus.InExtendedTrialPeriod);
                SetUsername(inUsername);
                SetPassword(inPassword);
                return true;
            }
            if (ThisResponse.GetSamError() != "")
            {
                MessageBox.Show(ThisResponse.GetSamError(), ThisResourceManager.GetString("strWorldMateDesktopCompanion"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// With stored credentials and a pending activation code the code is activated online;
        /// otherwise the after-trial subscription dialog is shown. A failed connection returns true
        /// and keeps the code pending for a later call.
        /// </summary>
        public static bool ActivateProductFromSubscriptionManagement()
        {
            ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
            if (GetUsername()!="" && GetPassword()!="" && !string.IsNullOrEmpty(GlobalEntity.PrNotApprovedActivationCode))
            {
                ManagerBL ThisBL = new ManagerBL();
                string OnlineActivationRequest = ThisBL.BuildOnlineActivationRequest(GetUsername(), GetPassword(), GlobalEntity.PrNotApprovedActivationCode, GlobalEntity.PrDeviceID, false);
                string ResponseOnlineActivationRequestString;
                ResponseOnlineActivationRequestString = ThisBL.SendOnlineActivationString(OnlineActivationRequest);
                Protocol.BussinessEntity.OnlineActivationResponse ThisResponse = new Protocol.BussinessEntity.OnlineActivationResponse();
                ThisResponse.Parse(ResponseOnlineActivationRequestString);
                if (ThisResponse.IsConnectionOK() == false)
                {
                    return true;
                }
                if (ThisResponse.IsUserLegal() == true)
                {
                    
                    // On acceptance the pending code becomes the stored activation code and is
                    // cleared from memory, and the in-memory trial flag is turned off.
                    SetActivationCode(GlobalEntity.PrNotApprovedActivationCode);
                    GlobalEntity.PrNotApprovedActivationCode = "";
                    GlobalEntity.PrIsInTrial = false;
                }
                else
                {
                    // On rejection the stored credentials and the pending code are cleared, so the
                    // next call skips the online branch and shows the dialog.
                    SetUsername("");
                    SetPassword("");
                    GlobalEntity.PrNotApprovedActivationCode = "";
                    return false;
                }
            }
            else
            {

                frmSubscriptionAfterTrial ThisFrmSubscriptionAfterTrial = new frmSubscriptionAfterTrial();
                DialogResult ThisDialogResult = ThisFrmSubscriptionAfterTrial.ShowDialog();
                // Disposed here: under Mono its finalizer fails on the landing page it was shown over.
                ThisFrmSubscriptionAfterTrial.Dispose();
                if (ThisDialogResult == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Choose Subscription Form

        /// <summary>
        /// Both trial states share one text and both expired trial states another;
        /// SubscriptionActive and unmatched values fall to the default text.
        /// </summary>
        public static string GetSubscriptionFormMessage1()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();

            ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
            switch (SubscriptionStatus)
            {
                case ESubscriptionStatus.InTrialPeriod :
                    return ThisResourceManager.GetString("strSubscriptionB1_1");
                case ESubscriptionStatus.TrialExpired :
                    return ThisResourceManager.GetString("strSubscriptionB1_2");
				case ESubscriptionStatus.SubscriptionExpired:
                    return ThisResourceManager.GetString("strSubscriptionB1_4");
				case ESubscriptionStatus.InExtendedTrialPeriod:
                    return ThisResourceManager.GetString("strSubscriptionB1_1");
				case ESubscriptionStatus.ExtendedTrialExpired :
                    return ThisResourceManager.GetString("strSubscriptionB1_2");
				default :
                    return ThisResourceManager.GetString("strSubscriptionB1_3");
            }
        }




        /// <summary>
        /// For all four trial-related states the text depends on whether both a username and a
        /// password are stored, since either one empty selects the first text.
        /// </summary>
        public static string GetSubscriptionFormMessage2()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();

            ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
            switch (SubscriptionStatus)
            {
                case ESubscriptionStatus.InTrialPeriod:
                case ESubscriptionStatus.TrialExpired:
                case ESubscriptionStatus.InExtendedTrialPeriod:
                case ESubscriptionStatus.ExtendedTrialExpired:
                    if ((GetUsername() == "") || (GetPassword() == ""))
                    {
                        return ThisResourceManager.GetString("strSubscriptionB2_1");
                    }
                    else
                    {
                        return ThisResourceManager.GetString("strSubscriptionB2_2");
                    }
                case ESubscriptionStatus.SubscriptionExpired:
                    return ThisResourceManager.GetString("strSubscriptionB2_4");
                default:
                    return ThisResourceManager.GetString("strSubscriptionB2_3");
            }
        }
        #endregion

        #region Landing Page
        /// <summary>
        /// SubscriptionActive and unmatched values get "", so the caller receives an empty string
        /// instead of a resource lookup.
        /// </summary>
        public static string GetLandingFormMessage2()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();

            ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
            switch (SubscriptionStatus)
            {
                case ESubscriptionStatus.InTrialPeriod:
                    return ThisResourceManager.GetString("strSubscriptionA2_1");
                case ESubscriptionStatus.InExtendedTrialPeriod:
                    return ThisResourceManager.GetString("strSubscriptionA2_2");
                case ESubscriptionStatus.TrialExpired:
                    return ThisResourceManager.GetString("strSubscriptionA2_3");
                case ESubscriptionStatus.ExtendedTrialExpired:
                    return ThisResourceManager.GetString("strSubscriptionA2_3");
                case ESubscriptionStatus.SubscriptionExpired:
                    return ThisResourceManager.GetString("strSubscriptionA2_3");
               default:
                    return "";
            }
        }

        /// <summary>
        /// This text appears only for the first trial and its expiry; the extended states, which
        /// CanExtendEvaluation does not allow to extend again, get "".
        /// </summary>
        public static string GetLandingFormMessage3()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();

            ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
            switch (SubscriptionStatus)
            {
                case ESubscriptionStatus.InTrialPeriod:
                case ESubscriptionStatus.TrialExpired:
                    return ThisResourceManager.GetString("strSubscriptionA3");
                default:
                    return "";
            }
        }

        /// <summary>
        /// The same resource is returned for every trial or expired state; only SubscriptionActive
        /// and unmatched values get "".
        /// </summary>
        public static string GetLandingFormMessage4()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();

            ResourceManager ThisResourceManager = GlobalFunctions.GetResourceFile();
            switch (SubscriptionStatus)
            {
                case ESubscriptionStatus.InTrialPeriod:
                    return ThisResourceManager.GetString("strSubscriptionA4");
                case ESubscriptionStatus.TrialExpired:
                    return ThisResourceManager.GetString("strSubscriptionA4");
		        case ESubscriptionStatus.SubscriptionExpired:
                    return ThisResourceManager.GetString("strSubscriptionA4");
                case ESubscriptionStatus.InExtendedTrialPeriod:
                    return ThisResourceManager.GetString("strSubscriptionA4");
        	    case ESubscriptionStatus.ExtendedTrialExpired:
                    return ThisResourceManager.GetString("strSubscriptionA4");
                default:
                    return "";
            }
        }
        #endregion

        #region Purchase properties

        /// <summary>
        /// Existing subscribers, active or expired, go to the renewal page; every other state opens
        /// the purchase page.
        /// </summary>
        public static void PurchaseNow()
        {
            ESubscriptionStatus SubscriptionStatus = GetSubscriptionState();
            switch (SubscriptionStatus)
            {
                case ESubscriptionStatus.SubscriptionExpired:
                case ESubscriptionStatus.SubscriptionActive:
                    Renew();
                    break;
                default:
                    string purchaseUrl = URL.urlPurchase;
                    try
                    {
                        // Starting a URL relies on the shell opening the default handler; any
                        // exception is swallowed, so nothing is shown if no browser opens.
                        System.Diagnostics.Process.Start(purchaseUrl);
                    }
                    catch
                    {
                        //do nothing..
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the information page; any failure to start the handler is ignored.
        /// </summary>
        public static void MoreInfo()
        {
            string moreInfoUrl = URL.urlMoreInfo;
            try
            {
                System.Diagnostics.Process.Start(moreInfoUrl);
            }
            catch
            {
                //do nothing..
            }
        }

        /// <summary>
        /// Used directly and by PurchaseNow; a failure to open the renewal page is silently
        /// ignored.
        /// </summary>
        public static void Renew()
        {
            string renewUrl = URL.urlRenew;
            try
            {
                System.Diagnostics.Process.Start(renewUrl);
            }
            catch
            {
                //do nothing..
            }

        }

        #endregion

    }
}
