/*
 * Shortens a corner path by collapsing short middle segments. NewPath takes the first run of four
 * points A, B, C, D whose B–C segment is no longer than distance and replaces B and C with the XZ
 * crossing of lines AB and CD. It then recurses while a short segment remains. Paths under four
 * corners come back unchanged.
 */
using UnityEngine;

public class PathOptimizing : MonoBehaviour {

	public static Vector3[] OptimizPath(Vector3[] corners, float distance)
	{
		return NewPath(corners, distance);
	}
	//算法
	static Vector3[] NewPath(Vector3[] corners, float distance)
	{
		if (corners.Length < 4)//形成路点等于只有起点和终点
		{
			return corners;
		}
		// The result is one point shorter, because B and C become a single point.
		Vector3[] newConers = new Vector3[corners.Length-1];
		bool merged = false;
		for (int i = 0; i < corners.Length - 3; ++i)//循环组成了 ABC 方位标。
		{
			float dis = Vector3.Distance(corners[i + 1], corners[i + 2]);//B到C的距离
			if (dis > distance)
			{
				continue;
			}
			//找到B到C的距离小于我们需要的距离的时候..
			Vector3 crossPoint = GetCrossPoint(corners[i], corners[i + 1], corners[i + 2], corners[i + 3]);
			// With corners P0..P4 and i = 1, newConers becomes P0, P1, cross(P1, P2, P3, P4), P4.
			for (int k = 0; k < newConers.Length; ++k)
			{
				if (k < i + 1)
				{
					newConers[k] = corners[k];
				}
				else if (k > i + 1)
				{
					newConers[k] = corners[k + 1];
				}
				else
				{
					newConers[k] = crossPoint;
				}
			}
			merged = true;
			break;
		}
		if (!merged)
		{
			return corners;
		}
		if (newConers.Length < 4)
		{
			return newConers;
		}
		bool same = true;
		// If no segment from newConers[1] onward is within distance, the new path is returned;
		// otherwise it recurses, removing one point per pass.
		for (int i = 0; i < corners.Length - 3; ++i)
		{
			float dis = Vector3.Distance(newConers[i + 1], newConers[i + 2]);
			if (dis > distance)
			{
				continue;
			}
			same = false;
			break;
		}
		if (same)
		{
			return newConers;
		}
		newConers = NewPath(newConers, distance);
		return newConers;
	}


	//AB和CD的相交点
	public static Vector3 GetCrossPoint(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
	{
		// Only x and z are solved; y is the mean of the two middle points.
		float x1 = a.x;
		float z1 = a.z;
		float x2 = b.x;
		float z2 = b.z;
		float x3 = c.x;
		float z3 = c.z;
		float x4 = d.x;
		float z4 = d.z;

		// For parallel AB and CD the denominator is zero, so float division yields infinity or
		// NaN.
		float z = ((z1 - z2) * (z4 - z3) * x1 + (z4 - z3) * (x2 - x1) * z1 + (z2 - z1) * (z4 - z3) * x3 + (x3 - x4) * (z2 - z1) * z3) / ((x2 - x1) * (z4 - z3) + (z1 - z2) * (x4 - x3));

		float x;
		// Avoids dividing by z4 - z3 (a level CD reads x off line AB); otherwise x is read off line CD at height z.
		if (z4 == z3)
		{
			x = x1 + (x2 - x1) * (z - z1) / (z2 - z1);
		}
		else if (x4 == x3 || z == z3)
		{
			// A CD with constant x fixes x at x3.
			x = x3;
		}
		else
		{
			x = x3 + (x4 - x3) * (z - z3) / (z4 - z3);
		}

		return new Vector3(x, (b.y + c.y) / 2, z);
	}
}
