// Stand-in for the Anti-Cheat Toolkit's obscured value types (CodeStage.AntiCheat.ObscuredTypes): plain
// values with the implicit conversions the scripts use (++ and += go through them). No memory hiding.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		readonly int value;
		ObscuredInt(int v) { value = v; }
		public static implicit operator ObscuredInt(int v) => new ObscuredInt(v);
		public static implicit operator int(ObscuredInt o) => o.value;
		public override string ToString() => value.ToString();
	}

	public struct ObscuredLong
	{
		readonly long value;
		ObscuredLong(long v) { value = v; }
		public static implicit operator ObscuredLong(long v) => new ObscuredLong(v);
		public static implicit operator long(ObscuredLong o) => o.value;
	}

	public struct ObscuredFloat
	{
		readonly float value;
		ObscuredFloat(float v) { value = v; }
		public static implicit operator ObscuredFloat(float v) => new ObscuredFloat(v);
		public static implicit operator float(ObscuredFloat o) => o.value;
	}

	public struct ObscuredBool
	{
		readonly bool value;
		ObscuredBool(bool v) { value = v; }
		public static implicit operator ObscuredBool(bool v) => new ObscuredBool(v);
		public static implicit operator bool(ObscuredBool o) => o.value;
	}
}
