/*
 * Deletes aged cache folders from the local OWA cache directory, either under the whole cache root
 * or under one mailbox's folder. PerformCleanup checks the static timestamps and picks a full pass
 * at most once an hour, or a mailbox pass at most every 15 minutes. PerformOwaCacheClearing then
 * walks root, subfolder and data folder, removes data folders older than the configured number of
 * hours, and drops any subfolder left empty. All state is held in static fields shared by every
 * caller in the process.
 */
using System.IO;
using System;
using exchangeNorneniaOwaNetMvc.Models;

namespace exchangeNorneniaOwaNetMvc
{
    public static class CleanOwaCache
    {
        /// <summary>
        /// Both timestamps start at MinValue, so the first call in a process always takes the full
        /// pass.
        /// </summary>
        private static DateTime lastMailboxCleanup = DateTime.MinValue;
        private static DateTime lastCacheCleanup = DateTime.MinValue;
        private static bool needCacheCleanup = false;
        private static string folderToClear = String.Empty;
        private static int deleteOlderThan = 0;

        public static void PerformCleanup()
        {
            PerformCleanup(null);
        }

        public static void PerformCleanup(string mailbox)
        {
            // A full pass also resets lastMailboxCleanup, so after one the mailbox pass waits
            // another 15 minutes. On a full pass the mailbox argument is not used.
            needCacheCleanup = ((lastCacheCleanup.AddHours(1) < DateTime.Now) ? true : false);

            if (needCacheCleanup)
            {
                PerformOwaCacheClearing(true, mailbox);
            }
            else
            {
                if (lastMailboxCleanup.AddMinutes(15) < DateTime.Now)
                {
                    PerformOwaCacheClearing(false, mailbox);
                }
            }
        }

        private static void PerformOwaCacheClearing(bool clearEverything, string mailbox)
        {
            TraceWriter.Info("exchangePAMOWANet", "Clearing owaCahce", "Entered");
            Config config = Config.GetInstance;

            if (clearEverything)
            {
                TraceWriter.Info("exchangePAMOWANet", "Checking whole OwaCache for cleaning", "Entered");
                folderToClear = config.OWACacheLocal;
                TraceWriter.Info("exchangePAMOWANet", "Owa cache folder:" + folderToClear, "");

                // The timestamps are set before any deletion, so a pass that fails still counts
                // and is not retried until its interval runs out.
                lastCacheCleanup = DateTime.Now;
                lastMailboxCleanup = DateTime.Now;
            }
            else
            {
                // Without a mailbox given, the current user's (read only here: a full pass needs no request).
                mailbox = mailbox ?? MailboxUtil.CurrentUserMailbox;
                TraceWriter.Info("exchangePAMOWANet", "Checking mailbox: " + mailbox + " for cleaning", "Entered");
                folderToClear = config.OWACacheLocal + "\\" + mailbox;
                lastMailboxCleanup = DateTime.Now;
            }

            deleteOlderThan = Config.GetInstance.DeleteFoldersOlderThan;

            try
            {
                if (!string.IsNullOrEmpty(folderToClear))
                {
                    foreach (string subFolder in Directory.GetDirectories(folderToClear))
                    {
                        if (Directory.Exists(subFolder))
                        {
                            foreach (string dataFolder in Directory.GetDirectories(subFolder))
                            {
                                if (Directory.Exists(dataFolder))
                                {
                                    // Example: with DeleteFoldersOlderThan 24, a folder created at
                                    // 10:00 yesterday is removed on the first pass after 10:00
                                    // today. With 0, any folder created before now qualifies.
                                    if (Directory.GetCreationTime(dataFolder).AddHours(deleteOlderThan) < DateTime.Now)
                                    {
                                        // Recursive: this removes the data folder with all its
                                        // contents. An exception here escapes to the outer catch
                                        // and ends the whole pass.
                                        Directory.Delete(dataFolder, true);
                                    }
                                }
                            }

                            try
                            {
                                // The subfolder is deleted only when nothing is left in it, and
                                // non-recursively. A failure is logged and the loop moves on.
                                if (Directory.GetFiles(subFolder).Length == 0 && Directory.GetDirectories(subFolder).Length == 0)
                                {
                                    Directory.Delete(subFolder, false);
                                }
                            }
                            catch (Exception ex)
                            {
                                // folder not empty
                                TraceWriter.Error("exchangePAMOWANet", "ClearOWACache >> Failed to delete folder '" + subFolder + "'", ex);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceWriter.Error("exchangePAMOWANet", "ClearOWACache", e);
            }
        }
    }
}
