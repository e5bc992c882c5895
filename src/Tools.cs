/*
 * Tests whether a point lies inside a 3D triangle; the four-vertex overload derives the normal by
 * a cross product, and the other relies on the direction of the normal the caller supplies.
 */
using UnityEngine;

public static class Tools
{
	public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2)
	{
		Vector3 triangleNormal = Vector3.Cross(triangle1 - triangle0, triangle2 - triangle0);
		return IsPointInsideTriangle(ref point, ref triangle0, ref triangle1, ref triangle2, ref triangleNormal);
	}

	public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2, ref Vector3 triangleNormal)
	{
		// the triangle is broken
		if (Vector3.Cross(triangle1 - triangle0, triangle2 - triangle0) == Vector3.zero)
			return false;

		// based on following idea:
		// http://gamedev.stackexchange.com/questions/23743/whats-the-most-efficient-way-to-find-barycentric-coordinates

		Vector3 vectP0 = triangle0 - point;
		Vector3 vectP1 = triangle1 - point;
		Vector3 vectP2 = triangle2 - point;

		// Each sign test keeps the point on the inner side of one edge; a zero result passes, so
		// points on edges count, and points off the triangle's plane are not rejected.
		if (Vector3.Dot(Vector3.Cross(vectP0, vectP1), triangleNormal) < 0.0f)
			return false;

		if (Vector3.Dot(Vector3.Cross(vectP1, vectP2), triangleNormal) < 0.0f)
			return false;

		if (Vector3.Dot(Vector3.Cross(vectP2, vectP0), triangleNormal) < 0.0f)
			return false;

		return true;
	}
}
