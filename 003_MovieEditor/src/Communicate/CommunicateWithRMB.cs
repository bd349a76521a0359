/*
 * Exchanges file paths with another process through named shared memory: one region is read to get
 * that process's selected file, and another is written with a path to locate, followed by a signal
 * on a named event. The mappings, mutexes and event are all opened with OpenExisting, so the other
 * process must create them first. If any is missing or a step fails, the exception is swallowed:
 * reading yields an empty string and locating does nothing.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Threading;

namespace MovieEditor.Communicate
{
    class CommunicateWithRMB
    {
        public static String ReadRMBSelectedFilePathFormMemory()
        {            
            string strFilePath = String.Empty;

            try
            {
                // WaitOne has no timeout, so this blocks for as long as the other process holds
                // the mutex.
                Mutex mutex = Mutex.OpenExisting(s_MutexNameSelectedFile);

                mutex.WaitOne();

                try
                {

                using (MemoryMappedFile mappedFile = MemoryMappedFile.OpenExisting(s_MemoryNameSelectedFile))
                {
                    using (MemoryMappedViewStream viewStream = mappedFile.CreateViewStream())
                    {
                        BinaryReader br = new BinaryReader(viewStream, Encoding.Default);

                        // ReadString expects a length-prefixed string at the start of the view, in
                        // the system default encoding, which is the format BinaryWriter.Write
                        // produces.
                        strFilePath = br.ReadString();
                    }
                }

                }
                finally
                {
                    // Released here so an exception after WaitOne does not leave the mutex held
                    // by this thread.
                    mutex.ReleaseMutex();
                }
            }
            catch (Exception)
            {
            }
           
            return strFilePath;
        }

        public static void LocateFileInRMB(string strFilePath)
        {
            try
            {
                Mutex mutex = Mutex.OpenExisting(s_MutexNameLocateFile);

                mutex.WaitOne();

                try
                {

                using (MemoryMappedFile mappedFile = MemoryMappedFile.OpenExisting(s_MemoryNameLocateFile))
                {
                    using (MemoryMappedViewStream viewStream = mappedFile.CreateViewStream())
                    {
                        BinaryWriter bw = new BinaryWriter(viewStream, Encoding.Default);

                        bw.Write(strFilePath);                        
                    }
                }

                }
                finally
                {
                    mutex.ReleaseMutex();
                }

                // The event is signalled only after the mutex is released, so the waiting process
                // can take the mutex and read the new path.
                EventWaitHandle ewh = EventWaitHandle.OpenExisting(s_EventNameLocateFile);

                ewh.Set();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// These names identify the kernel objects shared with the other process and must match its
        /// names exactly.
        /// </summary>
        private static String s_MemoryNameSelectedFile = "rmb_communicate_memory_selected_file";
        private static String s_MutexNameSelectedFile = "rmb_communicate_mutex_selected_file";

        private static String s_MemoryNameLocateFile = "rmb_communicate_memory_locate_file";
        private static String s_MutexNameLocateFile = "rmb_communicate_mutex_locate_file";
        private static String s_EventNameLocateFile = "rmb_communicate_event_locate_file";   
    }
}
