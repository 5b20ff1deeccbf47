// Stand-in for the XNA Framework, which no registry serves for net48: only what League calls.
namespace Microsoft.Xna.Framework
{
	public struct Point
	{
		public int Y;
	}

	public struct Vector2
	{
		public float X, Y;
		public Vector2 (float x, float y) { X = x; Y = y; }
	}

	public struct Vector3
	{
		public float X, Y;
	}
}

namespace Microsoft.Xna.Framework.Input
{
}
