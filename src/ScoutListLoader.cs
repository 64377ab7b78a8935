/*
 * Loads a scout list of players on a background worker, with the same start, stop and notification
 * scheme as the player list loader. The fields keep their defaults until the work sets them.
 * Completion raises Reset rather than a stop event, and ItemCount is the only property that
 * reports through the count notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Norvatec.Framework.GameObjects;

internal partial class ScoutListLoader : IStatusSource
{
    private int _itemCount;
    private int _pendingCount;
    private string _label;
    private string _title;
    /// <summary>
    /// Stop sets this flag; nothing in this class clears it.
    /// </summary>
    private bool _stopRequested;
    private List<Player> _players;
    private string _source;
    private bool _isBusy;

    /// <summary>
    /// Runs on completion or failure of the work, then raises Reset through OnCompleted.
    /// </summary>
    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        OnCompleted(EventArgs.Empty);
    }

    protected virtual void OnCompleted(EventArgs e)
    {
        Reset?.Invoke(this, e);
    }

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
    /// Setting this notifies count listeners, while Label3, PendingCount and IsBusy notify state
    /// listeners.
    /// </summary>
    public int ItemCount
    {
        get => _itemCount;
        private set
        {
            _itemCount = value;
            OnCountChanged(EventArgs.Empty);
        }
    }

    public string Label3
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
        // Each call uses a fresh worker, with both handlers attached before the work starts.
        var worker = new BackgroundWorker();
        worker.DoWork += Worker_DoWork;
        worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        worker.RunWorkerAsync();
    }

    public void Stop()
    {
        // Only records the request; the worker keeps running until its work method returns.
        _stopRequested = true;
    }

    public event EventHandler Updated;

    public event EventHandler Saved;

    public event EventHandler Closed;

    public event EventHandler Reset;
}
