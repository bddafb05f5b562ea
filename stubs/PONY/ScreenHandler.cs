// Stands in for PONY's ScreenHandler, which can't be had: static touch listeners.
using System;
using System.Collections.Generic;

namespace PONY.Input
{
    public static class ScreenHandler
    {
        public enum TouchEvent { TOUCH_PRESSED }

        static Dictionary<TouchEvent, List<Func<int, int, bool>>> listeners = new Dictionary<TouchEvent, List<Func<int, int, bool>>>();

        public static void addEventListener(TouchEvent touchEvent, Func<int, int, bool> listener)
        {
            if (!listeners.ContainsKey(touchEvent))
            {
                listeners[touchEvent] = new List<Func<int, int, bool>>();
            }
            listeners[touchEvent].Add(listener);
        }

        /**
         * Removes the listener equal to the one given
         **/
        public static void removeEvent(TouchEvent touchEvent, Func<int, int, bool> listener)
        {
            if (listeners.ContainsKey(touchEvent))
            {
                listeners[touchEvent].Remove(listener);
            }
        }

        /**
         * Calls the listeners registered now, in the order added, until one returns true
         **/
        public static void dispatchEvent(TouchEvent touchEvent, int x, int y)
        {
            if (!listeners.ContainsKey(touchEvent))
            {
                return;
            }
            foreach (Func<int, int, bool> listener in listeners[touchEvent].ToArray())
            {
                if (listener(x, y))
                {
                    return;
                }
            }
        }
    }
}
