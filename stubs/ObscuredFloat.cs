// Stand-in for Anti-Cheat Toolkit's ObscuredFloat (CodeStage, from the Asset Store): the float is kept in
// memory with its bits XORed with a key, and converts to and from float.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes {

	public struct ObscuredFloat {

		int key;
		int hidden;

		public static implicit operator ObscuredFloat(float value){
			int key = Random.Shared.Next(1, int.MaxValue);
			return new ObscuredFloat { key = key, hidden = BitConverter.SingleToInt32Bits(value) ^ key };
		}

		public static implicit operator float(ObscuredFloat value) => BitConverter.Int32BitsToSingle(value.hidden ^ value.key);
	}
}
