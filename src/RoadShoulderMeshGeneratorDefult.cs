using UnityEngine;

/// <summary>
/// Emits one shoulder strip along each road edge, tilted up from the road surface by the material's
/// angle and textured from its textureRect, repeating every textureLen along the road.
/// </summary>
public class RoadShoulderMeshGeneratorDefult : RoadShoulderMeshGenerator
{
    public RoadShoulderMeshGeneratorDefult() : base(RoadShoulderMeshGeneratorType.Default)
    {
    }

    protected override void GenerateMesh(MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk)
    {
        if (trackPoints == null || trackPoints.Length < 2)
            return;

        RoadShoulderTextureAttribute texture = trackMaterial.roadShoulderTexture;
        Rect rect = texture.textureRect;
        float angle = texture.angle * Mathf.Deg2Rad;
        float uEdge = texture.isFlipX ? rect.xMax : rect.x;
        float uOuter = texture.isFlipX ? rect.x : rect.xMax;

        // side -1 is the left edge, +1 the right edge.
        for (int side = -1; side <= 1; side += 2)
        {
            float distance = 0;
            int first = builder.vertices.Count;
            for (int i = 0; i < trackPoints.Length; i++)
            {
                TrackPoint point = trackPoints[i];
                if (i > 0)
                    distance += Vector3.Distance(trackPoints[i - 1].position, point.position);

                float along = rect.height * (distance / texture.textureLen);
                float v = texture.isFlipY ? rect.yMax - along : rect.y + along;
                Vector3 edge = point.position + point.right * (side * point.width / 2);
                Vector3 outward = point.right * (side * Mathf.Cos(angle)) + point.up * Mathf.Sin(angle);
                builder.AddVertex(edge, new Vector2(uEdge, v));
                builder.AddVertex(edge + outward * texture.shoulderWidth, new Vector2(uOuter, v));
            }

            // Per segment: edge and outer vertex of this point, then of the next one.
            for (int i = 0; i < trackPoints.Length - 1; i++)
            {
                int e0 = first + i * 2, o0 = e0 + 1, e1 = e0 + 2, o1 = e0 + 3;
                // Clockwise seen from above on both sides, so both strips face up.
                if (side > 0)
                {
                    builder.AddTriangle(e0, e1, o0);
                    builder.AddTriangle(o0, e1, o1);
                }
                else
                {
                    builder.AddTriangle(e0, o0, e1);
                    builder.AddTriangle(o0, o1, e1);
                }
            }
        }
    }
}
