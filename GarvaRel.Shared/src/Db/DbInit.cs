using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarvaRel.Shared.Db.Upgrade;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Location;
using GarvaRel.Shared.Model;
using GarvaRel.Shared.Utils;
using SQLite;

namespace GarvaRel.Shared.Db
{
    /// <summary>
    /// Opens the application database at start: it lets each migration step look at the database
    /// as it was, brings every table up to date, moves the data of an old app version over, and
    /// then runs the migration steps that found work to do.
    /// </summary>
    public class DbInit
    {
        /// <summary>
        /// Every table of the application.
        /// </summary>
        private static readonly Type[] Tables =
        {
            typeof(VerifiedEmail), typeof(Organization), typeof(OrganizationIcon), typeof(APITokenTable),
            typeof(EventCategory), typeof(EventUserStatuses), typeof(LocationPod), typeof(Report), typeof(ReportMediaInfo),
            typeof(Alert), typeof(PersonnelAccountabilityEvent), typeof(ResponseOption), typeof(AlertAttachmentFile),
            typeof(ConnectedToOrganizationEvent), typeof(CheckinEvent), typeof(CheckoutEvent), typeof(ReportEvent),
            typeof(EmergencyEvent), typeof(PublishEvent), typeof(TrackingEvent), typeof(LocationTrackingEvent),
            typeof(PersonalAlertButton), typeof(Model.Collaboration.CollaborationUserAttribute),
        };

        /// <summary>
        /// Steps that only apply once, to a database of version 3.0.0, and steps that check on every start.
        /// </summary>
        private static IEnumerable<IDbMigrationStrategy> CreateMigrations()
        {
            yield return new UpgradeFromV3_0_0TrackingInterval();
            yield return new UpgradeFromV3_0_0TrackingEvents();
            yield return new UpgradeFromV3_0_0CheckinEvents();
            yield return new UpgradeFromV3_0_0ReportMediaInfo();
            yield return new UpgradeReportMediaInfo();
            yield return new UpgradeTrackingScheduledFinishTime();
        }

        public string DatabaseFilePath => DbContext.DatabaseFilePath;

        public async Task InitAsync()
        {
            bool newDatabase = !System.IO.File.Exists(DatabaseFilePath);
            DbContext.InitDbPath(DatabaseFilePath);
            var connection = DbContext.DbConnection();

            var pending = new List<IDbMigrationStrategy>();
            await connection.RunInTransactionAsync(db =>
            {
                foreach (var migration in CreateMigrations())
                {
                    if (!migration.ShouldRunOnEveryUpgrade && Settings.Instance.UpgradedFromV3_0_0)
                    {
                        continue;
                    }
                    if (migration.Init(db))
                    {
                        pending.Add(migration);
                    }
                }
            });

            await connection.CreateTablesAsync(CreateFlags.None, Tables);
            Logger.Info($"DbInit: database ready at {DatabaseFilePath}");
            // Every token a new database holds is written by OrganizationUser.EncryptedAuthToken
            // with the current algorithm, so it must be read back with it too.
            if (newDatabase)
            {
                Settings.Instance.UsedNewAlgoForAuthToken = true;
            }

            // A new install has no old app's registration to move over: it starts on the new flow.
            if (!await ImportOldDatabaseAsync() && newDatabase)
            {
                Settings.Instance.UpgradeToNewRegistrationFlow = true;
            }

            foreach (var migration in pending)
            {
                Logger.Info($"DbInit: running migration [{migration.Name}]");
                await migration.Upgrade();
            }
            Settings.Instance.UpgradedFromV3_0_0 = true;
        }

        /// <summary>
        /// Moves the organizations, e-mails, categories and events of the app's first database (if
        /// the platform registered a reader for it and it is still there) into the tables; true when it did.
        /// </summary>
        private static async Task<bool> ImportOldDatabaseAsync()
        {
            IOldDb oldDb;
            try
            {
                oldDb = DiContainer.Default.Resolve<IOldDb>();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            if (oldDb == null || !oldDb.ShouldUpgrade())
            {
                return false;
            }

            oldDb.LoadDb();
            var dao = DiContainer.Default.Resolve<IDao>();
            await dao.ExecuteInTransactionAsync(db =>
            {
                db.InsertOrReplaceAll(oldDb.VerifiedEmails);
                db.InsertOrReplaceAll(oldDb.Organizations);
                db.InsertOrReplaceAll(oldDb.Categories);
                db.InsertOrReplaceAll(oldDb.PublishEvents);
                db.InsertOrReplaceAll(oldDb.TrackingEvents);
                db.InsertOrReplaceAll(oldDb.EmergencyEvents);
            });

            if (oldDb.ActiveOrganization != null)
            {
                Settings.Instance.PrimaryOrganizationId = oldDb.ActiveOrganization.Id;
                Settings.Instance.AddToConnectedOrganizations(oldDb.ActiveOrganization.Id);
                await dao.InsertOrReplace(new ConnectedToOrganizationEvent(oldDb.ActiveOrganization.Id, oldDb.ActiveOrganization.Name) { Start = oldDb.ConnectedTime });
            }
            if (!string.IsNullOrEmpty(oldDb.Udid))
            {
                Settings.Instance.OverrideUdid(oldDb.Udid);
            }
            if (!string.IsNullOrEmpty(oldDb.PssPublicKey))
            {
                Settings.Instance.PssPublicKey = oldDb.PssPublicKey;
            }
            oldDb.UpgradeFinished();
            Logger.Info("DbInit: old database imported");
            return true;
        }
    }
}
