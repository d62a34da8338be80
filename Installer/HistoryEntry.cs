/*
 * Record of a number, a label, a count and a timestamp, all set at once by its constructor.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

public sealed class HistoryEntry
{
    public int Number;
    public string Label;
    public int Count;
    public DateTime Timestamp;

    public HistoryEntry(int number, string label, int count, DateTime timestamp)
    {
        this.Number = number;
        this.Label = label;
        this.Count = count;
        this.Timestamp = timestamp;
    }
}
