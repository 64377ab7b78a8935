using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

/// <summary>
/// The game loader's worker: it fills the game's lists through the loading steps of the game's
/// version (HostedComponent.Items, the fast path first), and reports as a status source.
/// </summary>
internal partial class GameDataLoader
{
    private IGameRuleChecker activeStep;

    private volatile bool isBusy;

    /// <summary>True while a load or a reload runs.</summary>
    public bool IsReady => this.isBusy;

    public string Name => nameof(GameDataLoader);

    public int Priority => 0;

    /// <summary>How long the last load took, in milliseconds.</summary>
    public int Duration { get; private set; }

    public bool IsVisible => this.isBusy;

    public string Label => this.StatusMessage;

    public event EventHandler Started;

    public event EventHandler Stopped
    {
        add => this.WorkCompleted += value;
        remove => this.WorkCompleted -= value;
    }

    public event EventHandler Changed
    {
        add => this.Changed3 += value;
        remove => this.Changed3 -= value;
    }

    public event EventHandler Failed
    {
        add => this.Failed2 += value;
        remove => this.Failed2 -= value;
    }

    public event EventHandler Updated
    {
        add => this.FinishedLoading += value;
        remove => this.FinishedLoading -= value;
    }

    /// <summary>Whether later loads run on a background worker.</summary>
    public void SetActive(bool active)
    {
        this.runAsync = active;
    }

    /// <summary>
    /// A new game is read whole; the same game again, unless forced, only has its people read anew
    /// by the step that found them.
    /// </summary>
    public void Attach(IGameEntity entity, IAddressIndex index, bool useCache, bool forceReload)
    {
        bool reload = entity == this.game && this.activeStep != null && !forceReload;
        this.game = entity;
        this.addressIndex = index;
        if (!reload)
        {
            this.RunLoad();
        }
        else if (this.runAsync)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(this.OnDoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnChangedCompleted);
            worker.RunWorkerAsync();
        }
        else
        {
            this.gnh();
            this.OnChangedCompleted(this, null);
        }
    }

    /// <summary>
    /// Reads the whole game: each step of the version is tried in turn until one finds the
    /// people; it then reads the rest.
    /// </summary>
    private void gnk()
    {
        this.isBusy = true;
        Stopwatch watch = Stopwatch.StartNew();
        this.Started?.Invoke(this, null);
        try
        {
            this.InitializeCollections(this.game);
            this.activeStep = null;
            this.StatusMessage = "Loading game data";
            foreach (IGameRuleChecker step in this.game.Context?.Host?.Items ?? Enumerable.Empty<IGameRuleChecker>())
            {
                if (step.TryApply(this.addressIndex, this.game))
                {
                    this.activeStep = step;
                    step.Reset();
                    break;
                }
            }

            this.IsLoaded = this.activeStep != null;
            if (!this.IsLoaded)
            {
                this.ErrorText = "No players, staff or clubs were found in the game's memory";
                FrameworkLog.GameLoaderLogger.Error(this.ErrorText);
                this.Failed2?.Invoke(this, null);
                return;
            }

            this.SetFinancesFlag();
            this.LoadedCount = this.game.mez.Count + this.game.mfc.Count + this.game.mfa.Count;
            this.ItemCount = this.LoadedCount;
            this.lastLoadTime = DateTime.Now;
            this.StatusMessage = string.Empty;
            this.FinishedLoading?.Invoke(this, null);
        }
        catch (Exception ex)
        {
            this.ErrorText = ex.Message;
            FrameworkLog.GameLoaderLogger.Error(ex, "Loading game data");
            this.Failed2?.Invoke(this, null);
        }
        finally
        {
            this.Duration = (int)watch.ElapsedMilliseconds;
            this.isBusy = false;
        }
    }

    /// <summary>
    /// Reads the people again through the step that found them; a step that finds none keeps the
    /// lists it had.
    /// </summary>
    private void gnh()
    {
        this.isBusy = true;
        try
        {
            this.activeStep?.Release();
            this.lastLoadTime = DateTime.Now;
            this.Refreshed?.Invoke(this, null);
        }
        catch (Exception ex)
        {
            FrameworkLog.GameLoaderLogger.Error(ex, "Reloading game data");
            this.Failed2?.Invoke(this, null);
        }
        finally
        {
            this.isBusy = false;
        }
    }
}
