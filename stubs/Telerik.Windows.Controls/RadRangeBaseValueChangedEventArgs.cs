// Stand-in for Telerik UI's RadRangeBaseValueChangedEventArgs, written for AlleVo: the data of
// RadNumericUpDown.ValueChanged, carrying the value before and after the change.

using System;

namespace Telerik.Windows.Controls
{
    public class RadRangeBaseValueChangedEventArgs : EventArgs
    {
        public RadRangeBaseValueChangedEventArgs(double? oldValue, double? newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double? OldValue { get; private set; }

        public double? NewValue { get; private set; }
    }
}
