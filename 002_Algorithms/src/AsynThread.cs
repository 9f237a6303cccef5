/*
 * Runs a background thread that loops until Close is called. Init and Close must be called in that
 * order; calling Init again while a thread exists does nothing.
 */
using System.Threading;

/// <summary>
/// 后台线程, AsynManager启动时开启, 销毁时关闭
/// </summary>
public class AsynThread
{
    private Thread mThread;
    /// <summary>
    /// volatile, so the worker thread sees the false that Close writes.
    /// </summary>
    private volatile bool mIsRunning;

    public void Init()
    {
        if (mThread != null)
        {
            return;
        }
        mIsRunning = true;
        mThread = new Thread(Run);
        // As a background thread, it does not keep the process alive if Close is never called.
        mThread.IsBackground = true;
        mThread.Start();
    }

    public void Close()
    {
        mIsRunning = false;
        if (mThread != null)
        {
            // Blocks the caller until the loop notices the flag, which can take up to about one 10
            // ms sleep.
            mThread.Join();
            mThread = null;
        }
    }

    private void Run()
    {
        while (mIsRunning)
        {
            Thread.Sleep(10);
        }
    }
}
