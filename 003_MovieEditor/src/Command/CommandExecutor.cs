/*
 * Parses a typed command line and dispatches it by its first word to handlers that place objects,
 * load map or movie data, or show a tool window. Words are split on single spaces, so a path or
 * name containing a space is cut at its first space. Load requests are not carried out here: they
 * are packed into an ObserverEventArg and sent through PlotDataManager's observer with a null
 * sender. Missing or empty arguments make a handler return without acting, and unknown words are
 * ignored.
 */
using MovieEditor.DataLayer;
using MovieEditor.History;
using MovieEditor.Scene;
using System;

namespace MovieEditor.Command
{
    class CommandExecutor
    {
        public static void ExecCommand(string strCommand)
        {
            // Split always yields at least one element, so parts[0] exists; empty input or a
            // leading space makes it empty and the command is dropped.
            string[] parts = strCommand.Split(' ');
            if (String.IsNullOrEmpty(parts[0]))
            {
                return;
            }
            string cmd = parts[0];
            switch (cmd)
            {
                case "place":
                    ExecPlaceCommand(parts);
                    break;
                case "load":
                    ExecLoadCommand(parts);
                    break;
                case "show":
                    ExecShowCommand(parts);
                    break;
                default:
                    break;
            }
        }

        private static void ExecPlaceCommand(string[] parts)
        {
            if (parts.Length < 2 || String.IsNullOrEmpty(parts[1]))
            {
                return;
            }            
            
            // Convert.ToInt32 throws on non-numeric text; a count of zero or less skips the loop
            // but still opens and closes an empty group.
            int placeCount = Convert.ToInt32(parts[1]);

            // BeginGroup and EndGroup bracket every PlaceObjByHand call of this batch in one
            // KHistoryManager group.
            KHistoryManager.Instance.BeginGroup("批量放置");
            for (int i = 0; i < placeCount; ++i)
            {
                CommandHelper.PlaceObjByHand();
            }
            KHistoryManager.Instance.EndGroup();            
        }

        private static void ExecLoadCommand(string[] parts)
        {
            if (parts.Length < 2 || String.IsNullOrEmpty(parts[1]))
            {
                return;
            }
            switch (parts[1])
            {
                case "map":
                    if (parts.Length < 3 || String.IsNullOrEmpty(parts[2]))
                    {
                        return;
                    }
                    else
                    {
                        int nMapID = -1;
                        string strMapName = string.Empty;
                        // "load map 12" sends id 12 with an empty name; "load map town" sends id
                        // -1 with the name "town".
                        if (!Int32.TryParse(parts[2], out nMapID))
                        {
                            // TryParse sets the out value to 0 on failure, so -1 is restored to
                            // mark a lookup by name.
                            nMapID = -1;
                            strMapName = parts[2];
                        }
                        ObserverEventArg args = new ObserverEventArg(ObserverEventID.LoadMap, nMapID, strMapName);
                        PlotDataManager.Instance.TriggerObserver(null, args);
                    }
                    break;
                case "kms":
                    {
                        if (parts.Length < 3 || String.IsNullOrEmpty(parts[2]))
                        {
                            return;
                        }

                        string kmsPath = parts[2];
                        ObserverEventArg args = new ObserverEventArg(ObserverEventID.LoadKms, kmsPath);
                        PlotDataManager.Instance.TriggerObserver(null, args);
                    }
                    break;
                case "kmsc":
                    {
                        // Needs both a path and an index, as in "load kmsc a.kms 2"; int.Parse
                        // throws if the index is not an integer.
                        if (parts.Length < 4 || String.IsNullOrEmpty(parts[2]))
                        {
                            return;
                        }

                        string kmsPath = parts[2];
                        int kmsIndex = int.Parse(parts[3]);
                        ObserverEventArg args = new ObserverEventArg(ObserverEventID.LoadKmsc, kmsPath, kmsIndex);
                        PlotDataManager.Instance.TriggerObserver(null, args);
                    }
                    break;
                default:
                    break;
            }
        }

        private static void ExecShowCommand(string[] parts)
        {
            if (parts.Length < 2 || String.IsNullOrEmpty(parts[1]))
            {
                return;
            }

            switch (parts[1])
            {
                case "foliageoffset":
                {
                    // A new FoliageOffset is created on every call, and nothing here keeps a
                    // reference to it.
                    FoliageOffset foliageOffset = new FoliageOffset();
                    foliageOffset.Show();
                }
                break;
                default:
                    break;
            }
        }
    }
}
