/*
 * Runs queued actions on at most a fixed number of workers borrowed from the system thread pool.
 * Enqueuing takes the shared lock, adds the action and, if fewer workers are running than the
 * limit, counts and starts one more. Each worker takes one action at a time under the same lock,
 * runs it outside the lock, and exits when it finds the queue empty. Exceptions from actions are
 * traced and the worker moves on to the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace TelteVel.Threading
{
    /// <summary>
    /// 简易线程池
    /// </summary>
    public sealed class ThreadPool
    {
        private object syncRoot = new object();
        private Queue<Action> tasks = new Queue<Action>();

        int runningcnt = 0; //当前启动的线程数量 
        /// <summary>
        /// This value is always replaced by the constructor's; with zero or less, no worker ever
        /// starts and queued actions stay in the queue.
        /// </summary>
        int maxcnt = 2;

        public ThreadPool(int threadCount)
        {
            maxcnt = threadCount;
        }

        public void QueueUserWorkItem(Action action)
        {
            lock (syncRoot)
            {
                tasks.Enqueue(action);
                if (runningcnt < maxcnt)
                {
                    // The count is raised before scheduling, still inside the lock, so a
                    // concurrent caller sees the slot as taken. For example, with a limit of 2,
                    // three quick calls start two workers and the third action waits in the queue
                    // for whichever worker finishes first.
                    runningcnt++;
                    bool success = System.Threading.ThreadPool.QueueUserWorkItem((state) =>
                    {
                        try
                        {
                            while (true)
                            {
                                Action act = null;
                                lock (syncRoot)
                                {
                                    // A worker ends when the queue is empty; runningcnt drops under
                                    // this same lock, so the next queued item starts a new one.
                                    if (tasks.Count <= 0) { runningcnt--; return; }

                                    act = tasks.Dequeue();
                                }

                                try
                                {
                                    act();
                                }
                                catch (Exception ex)
                                {
                                    Trace.Write(ex.ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Trace.Write(ex.ToString());
                            lock (syncRoot)
                            {
                                runningcnt--;
                            }
                        }
                    });

                    if (!success)
                    {
                        runningcnt--;
                    }
                }
            }
        }
    }
}
