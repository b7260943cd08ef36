/*
 * Attribute placed on parameter fields to give their display labels, device struct field index and
 * display scaling.
 */
using System;

namespace UserRun.Models
{
    public class CompileAttribute : Attribute
    {
        public int Index { get; set; }

        public object type { get; set; }

        public string ObjectFileName { get; set; }

        public string ObjectFileName_En { get; set; }

        public string StructFileName { get; set; }

        public UInt32 StructFieldIndex { get; set; }

        public int DisplayDecimalOffset;

        public bool NotSendToDevice { get; set; }


        public CompileAttribute()
        {
            // -1 marks that no offset was given; AGC sets 100 for fields stored in hundredths.
            DisplayDecimalOffset = -1;
        }
    }
}
