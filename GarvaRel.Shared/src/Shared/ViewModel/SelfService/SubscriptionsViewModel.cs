/*
 * Drives the subscriptions screen. It loads the user's active and available organization
 * subscriptions, saves added or changed ones, and removes one after confirmation, each through
 * SelfServiceAPIServices inside a busy indicator. The subscription-specific failure codes show the
 * server's first error in a dialog; other codes go to ErrorHandler. Subscriptions holds the last
 * loaded data, and TempWorkingSubscriptionList holds unsaved edits. Subscriptions must be set,
 * normally by a successful GetSubscriptionsAsync, before IsAlreadySubscribed or
 * RemoveSubscriptionsAsync run, since both read its ActiveSubscriptions.
 */
using GarvaRel.Shared.ErrorManagement;
using GarvaRel.Shared.Network.IWSAPI;
using GarvaRel.Shared.Utils;
using GarvaRel.Shared.ViewModel;
using Shared.Model.SelfService;
using Shared.Network.SelfService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace Shared.ViewModel.SelfService
{
    public class SubscriptionsViewModel : GarvaRel.Shared.ViewModel.ViewModel
    {
        OrganizationConnection organizationConnection;
        Action OnSubscriptionFetchingCompleted;
        Action GoBackToHome;

        public Subscription Subscriptions { get; set; }
        /// <summary>
        /// The working list starts empty, so this is false until an entry is added, and false again
        /// after a successful save clears it.
        /// </summary>
        public bool IsEditing => TempWorkingSubscriptionList != null && TempWorkingSubscriptionList.Count > 0;
        public bool IsActiveSubscriptionAvailable
        {
            get
            {
                if (Subscriptions != null && Subscriptions.ActiveSubscriptions != null && Subscriptions.ActiveSubscriptions.Count > 0) //If user has some active subscriptions
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool ShouldShowAddSubscriptionLink
        {
            get
            {
               if(Subscriptions != null && Subscriptions.AvailableSubscriptions != null && Subscriptions.AvailableSubscriptions.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        SelfServiceAPIServices SelfServiceAPIServices
        {
            get;
            set;
        }
        public List<OrgSubscription> TempWorkingSubscriptionList = new List<OrgSubscription>();

        public ScreenType ScreenType { get; set; } = ScreenType.Default;

        public SubscriptionsViewModel(OrganizationConnection organizationConnection, Action onSubscriptionFetchingCompleted, Action openHome)
        {
            this.organizationConnection = organizationConnection;
            // The primary organization given to the services comes from the shared
            // OrganizationConnection.Instance, not from the constructor argument.
            this.SelfServiceAPIServices = new SelfServiceAPIServices(this.organizationConnection, OrganizationConnection.Instance.PrimaryOrganization);
            this.OnSubscriptionFetchingCompleted = onSubscriptionFetchingCompleted;
            this.GoBackToHome = openHome;
        }

        /// <summary>
        /// Handed as the error callback to every SelfServiceAPIServices call here; it returns true
        /// each time, once ErrorHandler has finished.
        /// </summary>
        public async Task<bool> ExecuteOnError(Error error)
        {
            await ErrorHandler.HandleAsync(error);
            return true;
        }

        public async Task<ConfirmationDialogAction> ShowDialogOnBackButtonTap()
        {
            // The dialog result is cast straight to ConfirmationDialogAction, so that enum's
            // values must match what ShowDialogAsync returns for the Cancel and Continue buttons.
            return (ConfirmationDialogAction)await ShowDialogAsync(Res.strings.user_profile_unsaved_changes_title, Res.strings.subscription_unsaved_changes_message, new string[] { Res.strings.cancel, Res.strings.continue_word });
        }

        private void ShowDateErrorDialog()
        {
            ShowDialog("", Res.strings.start_end_error_message, Res.strings.OK);
        }

        private void ShowSubscriptionStartedDialog()
        {
            ShowDialog(Res.strings.subscription_started_error_title, Res.strings.subscription_started_error_message, Res.strings.OK);
        }

        public bool IsEndDateEqualOrLater(string startDate, string endDate)
        {
            // An empty end date or the localized "none" text counts as valid without parsing.
            // Otherwise both strings are parsed with DateTime.Parse, which throws FormatException
            // on bad input. An end date one day before the start gives Compare -1, shows the error
            // dialog and returns false; equal dates give 0 and return true.
            if (!string.IsNullOrEmpty(endDate) && !endDate.Equals(Res.strings.none))
            {
                DateTime start = DateTime.Parse(startDate);
                int result = DateTime.Compare(DateTime.Parse(endDate), start);
                if (result < 0)
                {
                    this.ShowDateErrorDialog();
                }
                return result >= 0;
            }
            return true;
        }

        //Returns true if subscription is already started
        public bool IsSubscriptionStarted(DateTime start)
        {
            // True only when start is strictly earlier than the current UTC time. DateTime
            // comparison ignores Kind, so start must already be in UTC for the result to mean
            // anything.
            bool result = DateTime.UtcNow.CompareTo(start) > 0;
            if (result)
            {
                this.ShowSubscriptionStartedDialog();
            }
            return result;
        }

        public bool IsAlreadySubscribed(OrgSubscription subscription)
        {
            // Matches on OrgCode alone, so a different object with the same code counts as already
            // subscribed.
            var activeSubscription = Subscriptions.ActiveSubscriptions.FirstOrDefault(s => s.OrgCode.Equals(subscription.OrgCode));
            return activeSubscription != null;
        }

        public async Task GetSubscriptionsAsync()
        {
            RemoteIWSAPIResponse<Subscription> getSubscriptionResponse;
            using (await CreateBusyIndicator(Res.strings.getting_subscribed_orgs, null))
            {
                // The busy indicator is disposed before the response is handled, so any dialog
                // below appears after it closes.
                getSubscriptionResponse = await SelfServiceAPIServices.GetSubscriptionsAsync(ExecuteOnError);
            }
            if (getSubscriptionResponse.IsResponseSuccess())
            {
                this.Subscriptions = getSubscriptionResponse.Result;
                this.OnSubscriptionFetchingCompleted?.Invoke();
            }
            else
            {
                // For this code the server's first error message is shown if any, and the method
                // returns without calling ErrorHandler. Subscriptions is left unchanged and the
                // completion callback is not invoked.
                if (getSubscriptionResponse.ErrorStatusCode == Error.IWSAPIOrgSubscriptionFailed)
                {
                    if (getSubscriptionResponse.APIErrorsList != null)
                    {
                        await ShowDialogAsync(Res.strings.subscription_not_supported, getSubscriptionResponse.APIErrorsList[0].Message, new string[] { Res.strings.dismiss });
                    }
                    return;
                }
                await ErrorHandler.HandleAsync(getSubscriptionResponse.ErrorStatusCode);
            }
        }

        public async Task<Boolean> AddUpdateOrganizationSubscriptionsAsync(List<OrgSubscription> subscriptions, ScreenType screenType)
        {
            // Only ScreenType.Add shows the adding text; every other screen type shows the
            // updating text.
            string busyText = screenType == ScreenType.Add
                ? Res.strings.adding_subscription
                : Res.strings.updating_subscription;
            RemoteIWSAPIResponse<bool> pkgdresponse;
            using (await CreateBusyIndicator(busyText, null))
            {
                pkgdresponse = await SelfServiceAPIServices.AddUpdateOrganizationSubscriptionsAsync(subscriptions, ExecuteOnError);
            }
            if (!pkgdresponse.IsResponseSuccess())
            {
                if (pkgdresponse.ErrorStatusCode == Error.IWSAPIUpdateOrgSubscriptionFailed || pkgdresponse.ErrorStatusCode == Error.IWSAPIOrgSubscriptionFailed)
                {
                    if (pkgdresponse.APIErrorsList != null)
                    {
                        var dialogDidFinishResult = await ShowDialogAsync(pkgdresponse.APIErrorsList[0].Field, pkgdresponse.APIErrorsList[0].Message, new[] { Res.strings.OK });
                        // Only the general subscription failure, after a result of 0, navigates
                        // home; an update failure leaves the user on the screen.
                        if (dialogDidFinishResult == 0 && pkgdresponse.ErrorStatusCode == Error.IWSAPIOrgSubscriptionFailed)
                        {
                            this.GoBackToHome.Invoke();
                        }
                    }
                }
                else
                {
                    await ErrorHandler.HandleAsync(pkgdresponse.ErrorStatusCode);
                }
                return false;
            }
            // Edits are discarded only after a successful response. The returned value is the
            // server's own bool, which can still be false.
            this.ScreenType = ScreenType.Default;
            TempWorkingSubscriptionList.Clear();
            return pkgdresponse.Result;
        }

        public async Task<bool> RemoveSubscriptionsAsync(OrgSubscription subscription, Action onSubscriptionRemove)
        {
            // An active subscription needs a confirmed server delete; if that is declined or
            // fails, the method returns false and the working list is untouched. An entry that was
            // never active is only dropped from the working list.
            if (IsAlreadySubscribed(subscription))
            {
                if (await DeleteSubscripedOrganizationAsync(subscription))
                {
                    if (subscription != null)
                    {
                        // Moving the entry from active to available updates the screen locally
                        // without refetching; ScreenType resets once no active subscriptions
                        // remain.
                        this.Subscriptions.ActiveSubscriptions.Remove(subscription);
                        this.Subscriptions.AvailableSubscriptions.Add(subscription);
                    }
                    if (this.Subscriptions.ActiveSubscriptions.Count == 0)
                    {
                        this.ScreenType = ScreenType.Default;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                this.ScreenType = ScreenType.Default;
            }
            // Found by OrgCode; when no entry matches, Remove receives null and simply returns
            // false.
            var removingSubscription = TempWorkingSubscriptionList.Find(o => o.OrgCode.Equals(subscription.OrgCode));
            TempWorkingSubscriptionList.Remove(removingSubscription);
            onSubscriptionRemove?.Invoke();
            return true;
        }

        private async Task<bool> DeleteSubscripedOrganizationAsync(OrgSubscription subscription)
        {
            var dialogDidFinishResult = await ShowDialogAsync(Res.strings.delete_subscription_title, string.Format(Res.strings.delete_subscription_confirmation_message, subscription.OrganizationName), new string[] { Res.strings.cancel, Res.strings.confirm });
            // Only a result of 0 proceeds to the delete call; any other result returns false with
            // nothing sent.
            if (dialogDidFinishResult == 0)
            {
                RemoteIWSAPIResponse<Dictionary<string, string>> pkgdresponse;
                using (await CreateBusyIndicator(Res.strings.deleting_subscription, null))
                {
                    // The organization code is read from the connection passed to the constructor.
                    pkgdresponse = await SelfServiceAPIServices.DeleteOrgSubscriptionAsync(ExecuteOnError, this.organizationConnection.PrimaryOrganization.Code, subscription);
                }
                if (!pkgdresponse.IsResponseSuccess())
                {
                    if (pkgdresponse.ErrorStatusCode == Error.IWSAPIDeleteOrgSubscriptionFailed || pkgdresponse.ErrorStatusCode == Error.IWSAPIOrgSubscriptionFailed)
                    {
                        if (pkgdresponse.APIErrorsList != null)
                        {
                            // The server's error is shown under the delete title, and only the
                            // general subscription failure then navigates home.
                            dialogDidFinishResult = await ShowDialogAsync(Res.strings.delete_subscription_title, pkgdresponse.APIErrorsList[0].Message, new[] { Res.strings.OK }); ;
                            if (dialogDidFinishResult == 0 && pkgdresponse.ErrorStatusCode == Error.IWSAPIOrgSubscriptionFailed)
                            {
                                this.GoBackToHome.Invoke();
                            }
                        }
                    }
                    else
                    {
                        await ErrorHandler.HandleAsync(pkgdresponse.ErrorStatusCode);
                    }
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}
