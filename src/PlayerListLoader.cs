/*
 * Loads a player list on a background worker and reports progress through properties whose private
 * setters raise change notifications. Start creates a new BackgroundWorker on each call and runs
 * the work method on it. Stop only sets a flag and does not cancel the worker, so ending early
 * depends on the work method reading that flag. When the worker ends, Stopped2 is raised with
 * empty event args.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Norvatec.Framework.GameObjects;

internal partial class PlayerListLoader : IStatusSource
{
    /// <summary>
    /// Items loaded so far; change it through LoadedCount so listeners get a count notification.
    /// </summary>
    private int _loadedCount;
    private int _pendingCount;
    private string _label;
    private string _title;
    /// <summary>
    /// Stop sets this flag and Start does not clear it.
    /// </summary>
    private bool _stopRequested;
    private List<Player> _players;
    private string _source;
    private bool _isBusy;

    /// <summary>
    /// Keeps the caller's list reference rather than copying it, and starts both counters at zero
    /// with no stop request.
    /// </summary>
    public PlayerListLoader(List<Player> players, string source, string title)
    {
        _title = title;
        _stopRequested = false;
        _source = source;
        _pendingCount = 0;
        _loadedCount = 0;
        _players = players;
    }

    /// <summary>
    /// Runs when the work ends, whether it finished or threw, and forwards to OnCompleted.
    /// </summary>
    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        OnCompleted(EventArgs.Empty);
    }

    /// <summary>
    /// The null-conditional call skips raising the event when no handler is attached.
    /// </summary>
    protected virtual void OnCompleted(EventArgs e)
    {
        Stopped2?.Invoke(this, e);
    }

    /// <summary>
    /// The setter raises a state notification even when the value is unchanged.
    /// </summary>
    public bool IsBusy
    {
        get => _isBusy;
        private set
        {
            _isBusy = value;
            OnStateChanged(EventArgs.Empty);
        }
    }

    public string Title
    {
        get => _title;
        private set => _title = value;
    }

    /// <summary>
    /// Raises a count notification rather than the state notification the other setters raise.
    /// </summary>
    public int LoadedCount
    {
        get => _loadedCount;
        private set
        {
            _loadedCount = value;
            OnCountChanged(EventArgs.Empty);
        }
    }

    public string Label2
    {
        get => _label;
        private set
        {
            _label = value;
            OnStateChanged(EventArgs.Empty);
        }
    }

    public int PendingCount
    {
        get => _pendingCount;
        private set
        {
            _pendingCount = value;
            OnStateChanged(EventArgs.Empty);
        }
    }

    public void Start()
    {
        // Handlers are attached before RunWorkerAsync so completion cannot occur before it is
        // subscribed.
        var worker = new BackgroundWorker();
        worker.DoWork += Worker_DoWork;
        worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        worker.RunWorkerAsync();
    }

    public void Stop()
    {
        _stopRequested = true;
    }

    public event EventHandler Refreshed;

    public event EventHandler Failed3;

    public event EventHandler Started2;

    public event EventHandler Stopped2;
}
