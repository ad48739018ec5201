/*
 * Keeps an ordered list of balloon notifications, decides which show at once and which wait, and
 * computes each balloon's next vertical position during animation. AddNotification shows a new
 * entry while fewer than Settings.intMaxToStack are listed, otherwise marks it queued; ShowQueued
 * later shows queued entries that now sit within the first intMaxToStack slots. GetTop is called
 * per animation step, and list order defines stacking: index 0 rests on the working area's bottom
 * and each later entry rests on the top of the one before it. Removing entries shifts the rest
 * forward, which is how queued entries reach visible slots.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace SyraLin
{
    public class NotificationCollection : CollectionBase
    {
        public BalloonNotifyEX Add(BalloonNotifyEX notification)
        {
            List.Add(notification);
            return notification;
        }

        public BalloonNotifyEX AddNotification(BalloonNotifyEX sender)
        {
            //show it while fewer than the allowed number are stacked,
            //otherwise queue it.
            if(List.Count < Settings.intMaxToStack)
            {
                sender.TaskNotifyState = BalloonNotifyEX.TaskState.raising;
                List.Add(sender);
                sender.Show();
            }
            else
            {
                sender.TaskNotifyState = BalloonNotifyEX.TaskState.queued;
                List.Add(sender);
                sender.StartNotifyTimer();
            }

            return sender;
        }

        /// <summary>
        /// Only the first intMaxToStack indices are scanned, so a queued entry is shown once
        /// removals move it into that range; sender is returned as given and plays no part in the
        /// scan.
        /// </summary>
        public BalloonNotifyEX ShowQueued(BalloonNotifyEX sender)
        {
            if (List.Count > 0)
            {
                
                    for (int c = 0; c < Settings.intMaxToStack && c < List.Count; c++)
                    {
                        if (((BalloonNotifyEX)List[c]).TaskNotifyState == BalloonNotifyEX.TaskState.queued)
                        {
                            ((BalloonNotifyEX)List[c]).Show();
                            ((BalloonNotifyEX)List[c]).TaskNotifyState = BalloonNotifyEX.TaskState.raising;

                        }
                    }
                
            }

            return sender;

        }

        public void Remove(BalloonNotifyEX notification)
        {
            List.Remove(notification);
        }

        /// <summary>
        /// Matching ignores case through ToLower, and only the first match is removed because the
        /// loop breaks right after RemoveAt.
        /// </summary>
        public void RemoveByName(String name)
        {
            for (int c = 0; c < List.Count; c++)
            {
                if (((BalloonNotifyEX)List[c]).Name.ToLower() == name.ToLower())
                {
                    RemoveAt(c);
                    break;
                }

            }
        }

        public void ClearCollection()
        {
            List.Clear();
        }

        /// <summary>
        /// Returns the first entry whose name matches ignoring case, or null when none does.
        /// </summary>
        public BalloonNotifyEX GetByName(String name)
        {
            for (int c = 0; c < List.Count; c++)
            {
                if (((BalloonNotifyEX)List[c]).Name.ToLower() == name.ToLower())
                {
                    return (BalloonNotifyEX)List[c];
                }
                
            }

            return null;
        }

        public BalloonNotifyEX GetByIndex(int i)
        {
            // Only negative indexes give null; an index at or past Count goes to the list indexer,
            // which throws ArgumentOutOfRangeException.
            if (i > -1)
            {
                return (BalloonNotifyEX)List[i];
            }
            return null;
        }


        /// <summary>
        /// Returns the entry just before sender, the one it stacks on, or null when sender is first
        /// or absent; comparison is by reference because List holds objects.
        /// </summary>
        public BalloonNotifyEX GetNotification(BalloonNotifyEX sender)
        {
            for (int c = 0; c < List.Count; c++)
            {
                if ((List[c] != null) && List[c] == sender)
                {
                    if (c == 0)
                        return null;
                    else
                        return (BalloonNotifyEX)List[c - 1];
                }
            }

            return null;

        }

        public bool IsFirstNotification(BalloonNotifyEX notifier)
        {
            if (List.Count > 0)
            {
                if (List[0] == notifier)
                    return true;
                else
                    return false;
            }

            // An empty list counts as first, so the balloon is laid out against the screen bottom.
            return true;

        }

        public int GetTop(BalloonNotifyEX notifier, bool FirstNotification)
        {
            int _iTop = notifier.Top;
            Rectangle screen;

            // Screen 1 is used only when the setting is on and a second monitor is attached.
            if (!Settings.boolShowOnSecondMonitor || Screen.AllScreens.Length < 2)
            { screen = Screen.AllScreens[0].WorkingArea; }
            else
            { screen = Screen.AllScreens[1].WorkingArea; }

            // Pixels moved per call, e.g. an intAnimationDelay of 200 gives 20.
            int _iStep = Settings.intAnimationDelay / 10;

            for (int c = 0; c < List.Count; c++)
            {
                // A raising first balloon already above its resting line hits continue on every
                // pass, so the loop ends and its current Top is returned unchanged.
                if (FirstNotification)
                {
                    switch (notifier.TaskNotifyState)
                    {
                        case BalloonNotifyEX.TaskState.closing:
                            return notifier.Top + (_iStep);
                        case BalloonNotifyEX.TaskState.raising:
                            // Resting line is screen.Height minus the balloon height, e.g. 768 -
                            // 100 = 668; from Top 700 a step of 20 gives 680, then 660 is not
                            // above 668, so it snaps to 668 and pauses.
                            if (notifier.Top < screen.Height - notifier.Height)
                                continue;
                            else
                            {
                                if (notifier.Top - _iStep > (screen.Height - notifier.Height))
                                    return notifier.Top - _iStep;
                                else
                                {
                                    notifier.PauseNotification();
                                    return (screen.Height - notifier.Height);
                                }
                            }

                        case BalloonNotifyEX.TaskState.stacked:
                            // Above the resting line it snaps down and pauses; at or below it, it
                            // moves up one step.
                            if (notifier.Top < screen.Height - notifier.Height)
                            {
                                notifier.PauseNotification();
                                return (screen.Height - notifier.Height);
                            }
                            else
                            {
                                return notifier.Top - _iStep;
                            }

                    }
                }
                else
                {

                    // Only the matching entry is acted on, and it must not be at index 0 because
                    // List[c - 1] is read.
                    if (List[c] == notifier)
                    {
                        switch (notifier.TaskNotifyState)
                        {
                            case BalloonNotifyEX.TaskState.closing:
                                return notifier.Top + _iStep;


                            case BalloonNotifyEX.TaskState.raising:
                                // Example: previous Top 568, own Bottom 600, step 20: 580 > 568 so
                                // it rises 20; from Bottom 580, 560 is not above 568, so it lands
                                // at 568 minus its height.
                                if (notifier.Bottom != ((BalloonNotifyEX)List[c - 1]).Top)
                                {
                                    if (notifier.Bottom - _iStep > ((BalloonNotifyEX)List[c - 1]).Top)
                                    {
                                        return notifier.Top - _iStep;
                                    }
                                    else
                                    {
                                        // Rather than stepping past the previous balloon, this
                                        // lands it with its bottom on that
                                        // balloon's top.
                                        return ((BalloonNotifyEX)List[c - 1]).Top - notifier.Height;
                                    }

                                }
                                else
                                    return notifier.Top;

                            case BalloonNotifyEX.TaskState.stacked:
                                // A stacked entry jumps straight onto the previous balloon; when
                                // already touching, the switch ends and the current Top is
                                // returned.
                                if (notifier.Bottom != ((BalloonNotifyEX)List[c - 1]).Top)
                                {
                                    return ((BalloonNotifyEX)List[c - 1]).Top - notifier.Height;
                                }
                                else
                                    break;

                        }


                        // Stops the scan after the matching entry so later entries are never
                        // examined.
                        break;
                    }


                }
            }

            return _iTop;
        }

    }
}
