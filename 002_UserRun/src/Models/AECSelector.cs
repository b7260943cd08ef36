using cOpen.Common;
using cOpen.Protocol.DataStructs;
using System;
using System.Runtime.CompilerServices;

namespace UserRun.Models
{
	public class AECSelector : BaseParam
	{
		public int InputNum;

		public int OutputNum;

        [Compile(StructFieldIndex = 1,
            ObjectFileName_En = "Active",
            ObjectFileName = "开关")]
        public NotifyValue<bool>[,] MixMatrix;

		public override void InitParam()
		{
			// Rows are outputs and columns are inputs; must run before any other method touches
			// MixMatrix.
			this.MixMatrix = new NotifyValue<bool>[this.OutputNum, this.InputNum];
			for (int i = 0; i < this.OutputNum; i++)
			{
				for (int j = 0; j < this.InputNum; j++)
				{
					this.MixMatrix[i, j] = new NotifyValue<bool>();
				}
			}
		}

		public override void ResetParam()
		{
			for (int i = 0; i < this.OutputNum; i++)
			{
				for (int j = 0; j < this.InputNum; j++)
				{
					// Reset sets the identity pattern, so output i takes input i only.
					this.MixMatrix[i, j].Value = (i == j);
				}
			}
		}

		public override object FillAudioStruct()
		{
			tag_aec_selector selector = new tag_aec_selector(0);
			selector.input_num = (ushort)this.InputNum;
			selector.output_num = (ushort)this.OutputNum;
			for (int i = 0; i < this.OutputNum; i++)
			{
				string lowBits = string.Empty;
				string highBits = string.Empty;
				for (int j = 0; j < this.InputNum; j++)
				{
					// Inputs 0 to 15 go to mask[0] and 16 and up to mask[1], each with bit j%16.
					// Prepending puts input 0 in the lowest bit, so inputs 0 and 2 on give "101" =
					// 5.
					if (j < 16)
					{
						lowBits = (this.MixMatrix[i, j].Value ? ("1" + lowBits) : ("0" + lowBits));
					}
					else
					{
						highBits = (this.MixMatrix[i, j].Value ? ("1" + highBits) : ("0" + highBits));
					}
				}
				selector.input_mask[i].mask[0] = Convert.ToUInt16(lowBits, 2);
				// With 16 inputs or fewer highBits stays empty, and the second word is then 0. More
				// than 32 inputs leaves more than 16 bits in highBits and overflows a ushort.
				selector.input_mask[i].mask[1] = highBits.Length == 0 ? (ushort)0 : Convert.ToUInt16(highBits, 2);
			}
			return selector;
		}

		public override void FillParams(object Aud_struct)
		{
			try
			{
				tag_aec_selector selector = (tag_aec_selector)Aud_struct;
				this.OutputNum = (int)selector.output_num;
				// The counts come from the device but the matrix keeps its earlier size, so larger
				// counts run out of range; the catch then drops the rest of the update silently.
				this.InputNum = (int)selector.input_num;
				for (int i = 0; i < this.OutputNum; i++)
				{
					for (int j = 0; j < this.InputNum; j++)
					{
						// Inputs 0 to 15 are in mask[0] at bit j and the rest in mask[1] at bit j-16,
						// mirroring the packing in FillAudioStruct.
						this.MixMatrix[i, j].Value = MyConvert.UintGetBitValue((uint)selector.input_mask[i].mask[j < 16 ? 0 : 1], j < 16 ? j : j - 16);
					}
				}
			}
			catch (Exception)
			{
			}
		}

        public AECSelector()
        {
			this.InputNum = 36;
			this.OutputNum = 2;
		}
	}
}
