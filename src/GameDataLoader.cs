/*
 * Prepares a game entity for loading and reports the outcome through status properties and events.
 * InitializeCollections gives the entity fresh containers for every data kind. SetFinancesFlag
 * copies a finances value from the club of the first contracted staff member into platform info.
 * RunLoad runs gnk either on a BackgroundWorker or on the calling thread, and both paths end in
 * OnWorkCompleted. That method records a worker error in ErrorText, raises Failed2 and then
 * WorkCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Norvatec.Framework.GameObjects;
using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;
using Norvatec.Framework.IO;
using Norvatec.Framework.Scouting;

internal partial class GameDataLoader : IPlayerNotifier, IStatusSource
{
    private DateTime lastLoadTime;

    private IAddressIndex addressIndex;

    private IGameEntity game;

    private bool runAsync;

    private int loadedCount;

    private string statusMessage;

    private bool isLoaded;

    private string errorText;

    private int itemCount;

    public int LoadedCount
    {
        get => this.loadedCount;
        private set => this.loadedCount = value;
    }

    public string StatusMessage
    {
        get => this.statusMessage;
        private set => this.statusMessage = value;
    }

    public bool IsEnabled => true;

    public bool IsLoaded
    {
        get => this.isLoaded;
        private set => this.isLoaded = value;
    }

    public string ErrorText
    {
        get => this.errorText;
        private set => this.errorText = value;
    }

    public int ItemCount
    {
        get => this.itemCount;
        private set => this.itemCount = value;
    }

    public event EventHandler Changed3;

    public event EventHandler WorkCompleted;

    public event EventHandler FinishedLoading;

    public event EventHandler Refreshed;

    public event EventHandler Failed2;

    public void Stop()
    {
    }

    public void Start()
    {
    }

    /// <summary>
    /// Replaces each container on the entity with a new empty one, so anything held before is
    /// dropped. Some kinds get EmptyMemoryList instead of List, and addresses go into a dictionary
    /// keyed by int.
    /// </summary>
    private void InitializeCollections(IGameEntity a)
    {
        a.mez = new List<Player>();
        a.mfa = new List<Club>();
        a.mfb = new List<Team>();
        a.mfc = new List<Staff>();
        a.mfd = new List<Staff>();
        a.mfe = new List<PlayerStaff>();
        a.mff = new EmptyMemoryList<TransferInfo>();
        a.mfg = new EmptyMemoryList<TransferDate>();
        a.mfh = new List<Retire>();
        a.mfi = new EmptyMemoryList<WageContribution>();
        a.mfj = new EmptyMemoryList<Affiliation>();
        a.mfk = new List<Contact>();
        a.mfl = new List<StadiumUpgradeSchedule>();
        a.mfm = new List<Stadium>();
        a.mfn = new List<Official>();
        a.mfo = new List<Agent>();
        a.mfp = new List<Training>();
        a.mfq = new List<Award>();
        a.mfr = new List<League>();
        a.mfs = new List<Nation>();
        a.mft = new List<Continent>();
        a.mfu = new List<City>();
        a.mfv = new List<Language>();
        a.mfw = new List<GameCurrency>();
        a.mfx = new List<Weather>();
        a.mfy = new List<MediaSource>();
        a.mfz = new List<Injury>();
        a.mga = new List<Agreement>();
        a.mgb = new List<LocalRegion>();
        a.mgc = new Dictionary<int, Address>();
        a.mgd = new List<PlayerRating>();
        a.mgj = new List<StadiumCapacityChange>();
        a.mgk = new List<StadiumMove>();
    }

    private void SetFinancesFlag()
    {
        try
        {
            // The null check matters because Any throws on a null list.
            List<Staff> list1 = this.game.mfd;
            if (list1 != null && list1.Any<Staff>())
            {
                // Takes the first staff member whose contract names a club. If none does, the flag
                // is left unchanged.
                Staff staff = this.game.mfd.FirstOrDefault<Staff>((Func<Staff, bool>) (review => review.HasContract && review.Contract.Club != (BaseObject) null));
                if (staff != (Staff) null)
                {
                    // If the club is not a Club, the cast gives null and the next line throws. The
                    // catch below logs that, and the flag stays as it was.
                    Club club = staff.Contract.Club as Club;
                    this.game.Context.PlatformInfo.bjf = club.Finances.fhz();
                }
            }
        }
        catch (Exception ex)
        {
            // Every exception is logged and swallowed, so callers never see one from this method.
            FrameworkLog.GameLoaderLogger.Error(ex, "SetFinancesFlag");
        }
    }

    /// <summary>
    /// When runAsync is set, gnk runs on a background worker and WorkCompleted is raised when the
    /// worker finishes (after Failed2 if it threw). Otherwise gnk runs on the calling thread and
    /// WorkCompleted is raised right after it returns.
    /// </summary>
    private void RunLoad()
    {
        if (this.runAsync)
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            // Both handlers are attached before RunWorkerAsync. OnWorkCompleted then receives any
            // exception from gnk in its args' Error.
            backgroundWorker.DoWork += new DoWorkEventHandler(this.OnDoLoadWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnWorkCompleted);
            backgroundWorker.RunWorkerAsync();
        }
        else
        {
            this.gnk();
            // Passes null event args. OnWorkCompleted accepts null args, so both paths raise the same
            // event.
            this.OnWorkCompleted((object) this, (RunWorkerCompletedEventArgs) null);
        }
    }

    /// <summary>
    /// Raises WorkCompleted with null EventArgs, after Failed2 if the worker reported an error.
    /// Handlers must not read the args.
    /// </summary>
    private void OnWorkCompleted(object a, RunWorkerCompletedEventArgs b)
    {
        // Args are null on the synchronous path, so an exception from gnk there propagates out of
        // RunLoad and never reaches this branch.
        if (b != null && b.Error != null)
        {
            FrameworkLog.GameLoaderLogger.Error(b.Error, "RunLoad");
            this.ErrorText = b.Error.Message;
            if (this.Failed2 != null)
                this.Failed2((object) this, (EventArgs) null);
        }
        // WorkCompleted is raised after a failure too, so handlers that need the outcome must also
        // listen to Failed2.
        if (this.WorkCompleted != null)
            this.WorkCompleted((object) this, (EventArgs) null);
    }

    /// <summary>
    /// Raises Changed3 when a worker finishes, ignoring any error the worker reported.
    /// </summary>
    private void OnChangedCompleted(object a, RunWorkerCompletedEventArgs b)
    {
        if (this.Changed3 != null)
            this.Changed3((object) this, (EventArgs) null);
    }

    /// <summary>
    /// DoWork handlers: OnDoWork runs gnh and OnDoLoadWork runs gnk. BackgroundWorker passes any
    /// exception they throw to the completed handler as Error.
    /// </summary>
    private void OnDoWork(object a, DoWorkEventArgs b) => this.gnh();

    private void OnDoLoadWork(object a, DoWorkEventArgs b) => this.gnk();
}
