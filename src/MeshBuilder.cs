using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Collects vertices, texture coordinates and triangles for one mesh.
/// </summary>
public class MeshBuilder
{
    public List<Vector3> vertices = new List<Vector3>();
    public List<Vector2> uv = new List<Vector2>();
    public List<int> triangles = new List<int>();

    /// <summary>
    /// Returns the index of the new vertex.
    /// </summary>
    public int AddVertex(Vector3 position, Vector2 uv)
    {
        vertices.Add(position);
        this.uv.Add(uv);
        return vertices.Count - 1;
    }

    public void AddTriangle(int a, int b, int c)
    {
        triangles.Add(a);
        triangles.Add(b);
        triangles.Add(c);
    }
}
