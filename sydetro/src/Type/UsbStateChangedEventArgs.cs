/*
 * Event data that carries a USB state change and the affected disk, plus an observable disk list
 * that adds lookup and removal by disk name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace sydetro.Type
{
    public class UsbStateChangedEventArgs : EventArgs
    {
        public UsbStateChangedEventArgs(UsbStateChange state, UsbDisk disk)
        {
            State = state;
            Disk = disk;
        }

        public UsbDisk Disk { get; private set; }

        public UsbStateChange State { get; private set; }
    }

    public class UsbDiskCollection : ObservableCollection<UsbDisk>
    {
        public bool Contains(string name)
        {
            // Names are compared with exact, case-sensitive string equality.
            return this.Any(d => d.Name == name);
        }

        /// <summary>
        /// Removes only the first disk with that name and returns false when none matches. A
        /// successful removal raises the same change notification as the base Remove.
        /// </summary>
        public bool Remove(string name)
        {
            UsbDisk disk = this.Where(d => d.Name == name).FirstOrDefault();
            if (disk != null)
                return base.Remove(disk);
            return false;
        }

        public UsbDiskCollection()
        {
        }
    }
}
