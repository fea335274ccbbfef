// Stand-in for the Anti-Cheat Toolkit's obscured value types (CodeStage.AntiCheat.ObscuredTypes): plain
// values with the implicit conversions, ++/-- and ToString the scripts use. No memory hiding.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt : IEquatable<ObscuredInt>, IComparable<ObscuredInt>
	{
		readonly int value;
		ObscuredInt(int v) { value = v; }
		public static implicit operator ObscuredInt(int v) => new ObscuredInt(v);
		public static implicit operator int(ObscuredInt o) => o.value;
		public static ObscuredInt operator ++(ObscuredInt o) => new ObscuredInt(o.value + 1);
		public static ObscuredInt operator --(ObscuredInt o) => new ObscuredInt(o.value - 1);
		public bool Equals(ObscuredInt o) => value == o.value;
		public int CompareTo(ObscuredInt o) => value.CompareTo(o.value);
		public override bool Equals(object o) => o is ObscuredInt i && i.value == value || o is int n && n == value;
		public override int GetHashCode() => value.GetHashCode();
		public override string ToString() => value.ToString();
	}

	public struct ObscuredLong : IEquatable<ObscuredLong>
	{
		readonly long value;
		ObscuredLong(long v) { value = v; }
		public static implicit operator ObscuredLong(long v) => new ObscuredLong(v);
		public static implicit operator long(ObscuredLong o) => o.value;
		public static ObscuredLong operator ++(ObscuredLong o) => new ObscuredLong(o.value + 1);
		public static ObscuredLong operator --(ObscuredLong o) => new ObscuredLong(o.value - 1);
		public bool Equals(ObscuredLong o) => value == o.value;
		public override bool Equals(object o) => o is ObscuredLong l && l.value == value;
		public override int GetHashCode() => value.GetHashCode();
		public override string ToString() => value.ToString();
	}

	public struct ObscuredFloat : IEquatable<ObscuredFloat>
	{
		readonly float value;
		ObscuredFloat(float v) { value = v; }
		public static implicit operator ObscuredFloat(float v) => new ObscuredFloat(v);
		public static implicit operator float(ObscuredFloat o) => o.value;
		public bool Equals(ObscuredFloat o) => value == o.value;
		public override bool Equals(object o) => o is ObscuredFloat f && f.value == value;
		public override int GetHashCode() => value.GetHashCode();
		public override string ToString() => value.ToString();
	}

	public struct ObscuredBool : IEquatable<ObscuredBool>
	{
		readonly bool value;
		ObscuredBool(bool v) { value = v; }
		public static implicit operator ObscuredBool(bool v) => new ObscuredBool(v);
		public static implicit operator bool(ObscuredBool o) => o.value;
		public bool Equals(ObscuredBool o) => value == o.value;
		public override bool Equals(object o) => o is ObscuredBool b && b.value == value;
		public override int GetHashCode() => value.GetHashCode();
		public override string ToString() => value.ToString();
	}
}
