/*
 * Tests with no scene for the track data code: the data object pool, text round trips through
 * DataSerializer, the road shoulder mesh generator, the serializable factories and the base64
 * helpers. Serialize both saves and loads: a DataSerializer built empty collects values, and one
 * wrapping a DataObject supplies them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TrackTests
    {
        [Fact]
        public void PoolGrowsAndReturnsClearedObjects()
        {
            // The pool starts with room for one and grows when asked for more.
            DataObjectPool pool = new DataObjectPool(1);
            DataObject a = pool.GetNew(), b = pool.GetNew();
            Assert.NotSame(a, b);
            a.values["k"] = b.values["k"] = "1";
            // Returning clears each object's values and puts it back, so objects come out again in
            // the order they were first handed out.
            pool.ReturnAllAllocatedObjects();
            Assert.Empty(a.values.Concat(b.values));
            Assert.Same(a, pool.GetNew());
            Assert.Same(b, pool.GetNew());
        }

        [Fact]
        public void RoadSplineDataRoundTripsThroughText()
        {
            // Values such as 1/3 and 1e-7 check that the text form keeps floats exact.
            RoadSplineData saved = new RoadSplineData
            {
                localPosition = new Vector3(0.1f, -2.7f, 1e-7f),
                localRotation = Quaternion.Euler(10, 20, 30),
                colliderSize = new Vector3(1f / 3, 2, 3),
                splineNodesPos = new[] { new Vector3(1, 2, 3), new Vector3(0.3f, 4, 5) },
                splineNodesRot = new[] { Quaternion.identity },
                speed = 1.1f,
                trackId = -7
            };
            // loaded starts with three rotations, so matching the saved single one shows arrays
            // are replaced, not filled in.
            RoadSplineData loaded = new RoadSplineData { splineNodesRot = new Quaternion[3] };
            void SaveAndLoad()
            {
                DataSerializer saver = new DataSerializer();
                saved.Serialize(saver);
                loaded.Serialize(new DataSerializer(DataObject.Parse(saver.data.ToString())));
            }
            SaveAndLoad();

            Assert.Equal((saved.localPosition.y, saved.localRotation.w, saved.colliderSize.x),
                (loaded.localPosition.y, loaded.localRotation.w, loaded.colliderSize.x));
            Assert.Equal(saved.splineNodesPos, loaded.splineNodesPos);
            Assert.Equal(saved.splineNodesRot, loaded.splineNodesRot);
            Assert.Equal((1.1f, -7), (loaded.speed, loaded.trackId));

            // A null array is saved as null and loads as null over the existing one.
            saved.splineNodesPos = null;
            SaveAndLoad();
            Assert.Null(loaded.splineNodesPos);
        }

        [Fact]
        public void MissingKeyKeepsField()
        {
            DataObject data = new DataObject();
            // Only roadType is present; size keeps the value set before loading.
            data.values["roadType"] = "3";
            SwitchRoadModeData mode = new SwitchRoadModeData { size = new Vector3(4, 5, 6) };
            mode.Serialize(new DataSerializer(data));
            Assert.Equal(3, mode.roadType);
            Assert.Equal(new Vector3(4, 5, 6), mode.size);
        }

        [Fact]
        public void ShoulderGeneratorEmitsTwoStrips()
        {
            TrackPoint[] points = Enumerable.Range(0, 3).Select(z => new TrackPoint
            {
                position = new Vector3(0, 0, z), right = new Vector3(1, 0, 0), up = Vector3.up, width = 4
            }).ToArray();
            TrackMaterial material = new TrackMaterial { roadShoulderTexture = new RoadShoulderTextureAttribute
            {
                textureRect = new Rect(0.25f, 0.5f, 0.5f, 0.25f), shoulderWidth = 1, angle = 0, textureLen = 2
            } };
            TrackChunk chunk = new TrackChunk();
            MeshBuilder builder = new MeshBuilder();

            // The None type emits no vertices.
            new RoadShoulderMeshGenerator(RoadShoulderMeshGeneratorType.None).GenerateMesh(builder, points, material, chunk, null);
            Assert.Empty(builder.vertices);

            chunk.roadShoulderMeshGenerator = (RoadShoulderMeshGenerator)RoadShoulderMeshGeneratorFactory.Instance.GetInstance(1);
            chunk.roadShoulderMeshGenerator.GenerateMesh(builder, points, material, chunk, null);
            // Three points give two vertices per point on each side, 3 × 2 × 2 = 12; with width 4
            // and shoulder width 1, the right outer edge is at 4 / 2 + 1 = 3.
            Assert.Equal(12, builder.vertices.Count);
            Assert.Contains(new Vector3(3, 0, 0), builder.vertices);
            // v grows along z over textureLen: at z = 2 one full length is covered, and v reaches
            // the top of the rect, 0.5 + 0.25 = 0.75.
            Assert.All(Enumerable.Range(0, 12).Where(i => builder.vertices[i].z == 2), i => Assert.Equal(0.75f, builder.uv[i].y));
            Vector3[] v = builder.triangles.Select(i => builder.vertices[i]).ToArray();
            for (int t = 0; t < v.Length; t += 3)
                Assert.True(Vector3.Cross(v[t + 1] - v[t], v[t + 2] - v[t]).y > 0); // faces up

            // The builder keeps earlier vertices, so a second call with the chunk as last argument
            // adds another 12.
            chunk.roadShoulderMeshGenerator.GenerateMesh(builder, points, material, chunk, chunk);
            Assert.Equal(24, builder.vertices.Count);
        }

        [Fact]
        public void FactoriesMapTypesBothWays()
        {
            IDataSerializableFactory[] factories = { RoadShoulderMeshGeneratorFactory.Instance, SegmentFactory.Instance };
            foreach (IDataSerializableFactory factory in factories)
            {
                // Each factory maps types 0 and 1 to instances and back, and lists exactly those
                // two.
                for (int type = 0; type <= 1; type++)
                    Assert.Equal(type, factory.GetSerializableType(factory.GetInstance(type)));
                Assert.Equal(new[] { 0, 1 }, factory.GetTypes().Keys.OrderBy(k => k));
            }
            Assert.Equal("序列", SegmentFactory.Instance.GetTypes()[1]);
        }

        [Fact]
        public void Base64RoundTrips()
        {
            byte[] bytes = { 0, 1, 254, 255 };
            // Bytes 0 and 255 cover both ends of the range; null decodes to null.
            Assert.Equal(bytes, StringUtil.DecodeFrom64ToByteArray(StringUtil.EncodeTo64(bytes)));
            Assert.Null(StringUtil.DecodeFrom64ToByteArray(null));
        }
    }
}
