/*
 * Builds or loads the static scene graph held in m_sceneGraph, which stays null until one of the
 * three setup methods runs. createGraph derives an access map from the valid-area texture, layers
 * it, builds the full graph from the layers and writes debug images; the loaders deserialize a
 * saved graph from a file path or a TextAsset.
 */
using UnityEngine;
using PathFinding.Geometry;
using PathFinding.Tools;
using PathFinding.Layers;
using PathFinding.Algorithm;
using PathFinding.Graph;



namespace PathFinding
{
    public static class CompassCreator
    {
        public static Graph.Graph m_sceneGraph = null;

        public static void createGraph(float squareSize, int numberLayers, float radiusMultiplier, RLETextureInPlace validTexture, float validTextureResolution, string choosenPath)
        {
            AccessMap realTerrain = new AccessMap(radiusMultiplier, validTexture, validTextureResolution);
            
            LayerMap layerMap = new LayerMap(realTerrain, numberLayers, realTerrain.m_radius);
            m_sceneGraph = Graph.GraphCreator.CreateFullGraph(layerMap, validTexture);
            print(layerMap, choosenPath);

        }

        public static void initializeFromSerializedGraph(string pathToLocalGraph)
        {
            var graphRead = GraphSerializable.Deserialize(pathToLocalGraph);
            m_sceneGraph = graphRead.ToGraph();
        }

        public static void initializeFromSerializedGraph(TextAsset graphAsset)
        {
            var graphRead = GraphSerializable.Deserialize(graphAsset);
            m_sceneGraph = graphRead.ToGraph();
        }

        /// <summary>
        /// Needs m_sceneGraph already built. A 512-wide map gives 512layerMap.png and
        /// 512GraphMap.png appended directly to choosenPath, so that path needs its own trailing
        /// separator.
        /// </summary>
        public static void print(LayerMap layerMap, string choosenPath)
        {
            BitmapPrinter.PrintBitmap(layerMap.m_layerMap, choosenPath, layerMap.m_width.ToString()+"layerMap");
            int[,] final = m_sceneGraph.printOn2DTable(layerMap);
            BitmapPrinter.PrintBitmap(final, choosenPath, layerMap.m_width.ToString()+"GraphMap");
        }

    }
}
