/*
 * Samples random world positions from a byte texture, weighted by texel value. refreshTexture
 * keeps the bright texels as cells and stores a running weight total on each cell.
 * initializeObserver re-sorts the cells by texel distance from an observer and rebuilds those
 * totals in that order. randomPosition picks a cell by weight over the whole list.
 * findRandomPositionWithinDistance limits the pick to a band of distances, which depends on the
 * sort that initializeObserver performs. Both turn the chosen texel into a random point inside it,
 * mapped onto the given world ranges.
 */
using System;
using System.Collections.Generic;
using PathFinding.Tools;

namespace Animals {
public class ProbabilityTexture {
    bool m_initialized = false;

    int m_textureWidth;
    int m_textureHeight;

    /// <summary>
    /// Sum of the weights of all kept cells, which equals the weightMax of the last cell in the
    /// list.
    /// </summary>
    int m_weightMax;

    /// <summary>
    /// Observer position in texel indices, used to skip re-sorting when the observer stays in the
    /// same texel.
    /// </summary>
    int m_observerX;
    int m_observerZ;

    MinMax m_lastObserverXRange;
    MinMax m_lastObserverZRange;
    /// <summary>
    /// Last observer arguments, kept so refreshTexture can replay initializeObserver on new texture
    /// data.
    /// </summary>
    UnityEngine.Vector3 m_lastObserverPosition;

    /// <summary>
    /// Cells in row-major order after refreshTexture, and nearest-first once an observer has been
    /// set.
    /// </summary>
    List<ProbabilityCell> m_cells = new List<ProbabilityCell>();

    public ProbabilityTexture(RLETextureInPlace a_texture, UnityEngine.Texture2D editorTexture = null) {
        refreshTexture(a_texture, editorTexture);
    }
    public bool initialized { get { return m_initialized; } }
    public void refreshTexture(RLETextureInPlace texture, UnityEngine.Texture2D editorTexture) {
        m_textureWidth = texture.width;
        m_textureHeight = texture.height;

        m_cells.Clear();
        m_weightMax = 0;

        for (int i = 0 ; i < m_textureHeight; ++i) {
            for (int j = 0; j < m_textureWidth; ++j) {
                byte probability = texture.getTexel(j, i);
                // Texels of 32 or less are dropped, and the rest are weighted by their raw value.
                // Values of 40 then 50 give weightMax totals of 40 then 90.
                if (probability > 32) {
                    m_weightMax += probability;
                    m_cells.Add(new ProbabilityCell() { x = j, z = i, weight = probability, weightMax = m_weightMax});
                }
            }
        }

        // If initialized with an observer position then recalculate weights and sorting
        if (m_initialized) {
            // Will set back to true below
            m_initialized = false;

            // Ensure the initialization recalculates the observer data
            m_observerX = 0;
            m_observerZ = 0;

            initializeObserver(m_lastObserverXRange, m_lastObserverZRange, m_lastObserverPosition);
        }
    }

    public void initializeObserver(MinMax xRange, MinMax zRange, UnityEngine.Vector3 observer) {
        m_lastObserverXRange = xRange;
        m_lastObserverZRange = zRange;
        m_lastObserverPosition = observer;

        // The observer's world x/z is mapped into texel indices, and the distances are only
        // recomputed when that texel changes.
        int newObserverX = (int)Utils.MapRange(observer.x, xRange.Min, xRange.Max, 0.0f, m_textureWidth - 1.0f);
        int newObserverZ = (int)Utils.MapRange(observer.z, zRange.Min, zRange.Max, 0.0f, m_textureHeight - 1.0f);
        if (newObserverX != m_observerX || newObserverZ != m_observerZ) {
            m_observerX = newObserverX;
            m_observerZ = newObserverZ;

            for (int i = 0; i < m_cells.Count; ++i) {
                int distanceX = m_cells[i].x - m_observerX;
                int distanceZ = m_cells[i].z - m_observerZ;

                ProbabilityCell probCell = m_cells[i];
                // A cell at (3,4) with the observer at (0,0) gets sqrt(9+16) = 5. The result is
                // truncated to int, so many cells share a distance.
                probCell.distanceToObserver = (int)(UnityEngine.Mathf.Sqrt(distanceX * distanceX + distanceZ * distanceZ));
                m_cells[i] = probCell;
            }

            // Nearest cells come first, and the distance-band searches in
            // findRandomPositionWithinDistance rely on this order.
            m_cells.Sort((c0, c1) => {
                return c0.distanceToObserver.CompareTo(c1.distanceToObserver);
            });

            // Totals are rebuilt after the sort so that weightMax rises along distance order,
            // keeping it a monotonic key for FindCellByWeight.
            m_weightMax = 0;
            for (int i = 0; i < m_cells.Count; ++i) {
                ProbabilityCell cell = m_cells[i];
                m_weightMax += cell.weight;
                cell.weightMax = m_weightMax;
                m_cells[i] = cell;
            }
        }

        m_initialized = true;
    }

    /// <summary>
    /// A test returns negative when the target lies after the cell, positive when it lies before,
    /// and zero when the cell matches.
    /// </summary>
    private abstract class TestCell {
        public abstract int test(ProbabilityCell cell);
    }

    private class FindLessCellByDistance : TestCell {
        public int distance;
        public FindLessCellByDistance(int newDistance) {
            distance = newDistance;
        }
        public override int test(ProbabilityCell cell) {
            // Ties count as positive, so the search keeps moving left across equal distances and
            // ends near the first cell at or beyond the distance. It never returns 0, so the
            // search runs until the range closes.
            int compare = cell.distanceToObserver.CompareTo(distance);
            if (compare == 0) {
                return 1;
            }
            return compare;
        }
    }

    private class FindGreaterCellByDistance : TestCell {
        public int distance;
        public FindGreaterCellByDistance(int newDistance) {
            distance = newDistance;
        }
        public override int test(ProbabilityCell cell) {
            // This mirrors FindLessCellByDistance: ties push the search right, so it ends near the
            // last cell at or below the distance.
            int compare = cell.distanceToObserver.CompareTo(distance);
            if (compare == 0) {
                return -1;
            }
            return compare;
        }
    }

    private class FindCellByWeight : TestCell {
        public int weight;
        public FindCellByWeight(int newWeight) {
            weight = newWeight;
        }
        public override int test(ProbabilityCell cell) {
            // A cell owns the cumulative span from weightMax - weight up to weightMax. With weight
            // 50 and weightMax 90, the cell matches targets from 40 to 90.
            if (cell.weightMax < weight) {
                return -1;
            }
            else if (cell.weightMax - cell.weight > weight) {
                return 1;
            }
            else {
                return 0;
            }
        }
    }

    /// <summary>
    /// Narrows an inclusive [start, end] range. When start reaches end, the loop stops without
    /// testing that index and returns the last probe, so callers may get a near miss.
    /// </summary>
    private int binarySearchCell(TestCell test) {
        int start = 0;
        int end = m_cells.Count - 1;
        int current = (start + end)/2;
        while (start < end) {
            int compare = test.test(m_cells[current]);
            if (compare < 0) {
                start = current + 1;
            }
            else if (compare > 0) {
                end = current - 1;
            }
            else {
                return current;
            }
            current = (start + end)/2;
        }

        // If no match then return last checked
        return current;
    }


    /// <summary>
    /// Draws a uniform point within the texel's normalized span, [x/width, (x+1)/width] on x and
    /// the same on z, before mapping it to world coordinates.
    /// </summary>
    private UnityEngine.Vector3 cellToPosition(ProbabilityCell cell, MinMax xToWorld, MinMax zToWorld, float y) {
        // Choose a random value within the cell
        float fx = UnityEngine.Random.Range(cell.x/(float)m_textureWidth , (cell.x + 1)/(float)m_textureWidth);
        float fz = UnityEngine.Random.Range(cell.z/(float)m_textureHeight, (cell.z + 1)/(float)m_textureHeight);

        // Map back to real world range
        fx = Utils.MapRange(fx, 0, 1, xToWorld.Min, xToWorld.Max);
        fz = Utils.MapRange(fz, 0, 1, zToWorld.Min, zToWorld.Max);

        return new UnityEngine.Vector3(fx, y, fz);
    }

    public UnityEngine.Vector3 findRandomPositionWithinDistance(MinMax xToWorld, MinMax zToWorld, MinMax observerDistance, float y) {
        if (m_cells.Count == 0) {
            Log.Error("Probability texture is all black.");
            return UnityEngine.Vector3.zero;  // cop out
        }

        // World distances become texels via width over xToWorld.Length(), and the same scale is
        // used on z. A distance of 20 with width 64 and length 128 gives 10 texels.
        int minLegalDistance = (int)(observerDistance.Min * m_textureWidth / xToWorld.Length());
        int maxLegalDistance = (int)(observerDistance.Max * m_textureWidth / xToWorld.Length());

        int lessIdx = binarySearchCell(new FindLessCellByDistance(minLegalDistance));
        int greaterIdx = binarySearchCell(new FindGreaterCellByDistance(maxLegalDistance));

        // Steps back when the search landed past the last cell within maxLegalDistance.
        while (greaterIdx > lessIdx) {
            if (m_cells[greaterIdx].distanceToObserver <= maxLegalDistance) {
                break;
            }
            --greaterIdx;
        }

        int minWeight = m_cells[lessIdx].weightMax;
        int maxWeight = m_cells[greaterIdx].weightMax;

        // A random integer from 0 to 9999 is scaled onto the weight span, and the long keeps the
        // product from overflowing. A span of 500 with a draw of 2500 gives 125.
        int randInRangeWeight = (int)(((long)(maxWeight - minWeight) * (int)UnityEngine.Random.Range(0.0f, 10000.0f))/10000);
        int idx = binarySearchCell(new FindCellByWeight(minWeight + randInRangeWeight));
        return cellToPosition(m_cells[idx], xToWorld, zToWorld, y);
    }

    public UnityEngine.Vector3 randomPosition(MinMax xRange, MinMax zRange, float y) {
        if (m_cells.Count == 0) {
            Log.Error("Probability texture is all black.");
            return UnityEngine.Vector3.zero;  // cop out
        }

        // Get a random value within the weight range
        float rand = UnityEngine.Random.Range(0.0f, m_weightMax);

        // Do a binary search to find the bucket that matches the random value
        int cellBegin = 0;
        // Invariant: the cell before cellEnd has weightMax >= rand, and the cell before cellBegin
        // has less. With totals 40, 90 and 150 and rand 100, the loop ends at cell 2.
        int cellEnd = m_cells.Count;
        while (cellBegin + 1 < cellEnd) {
            int i = (cellBegin + cellEnd)/2;
            Utils.Assert(cellEnd - cellBegin >= 2);
            Utils.Assert(i > cellBegin);
            Utils.Assert(i < cellEnd);
            if (rand <= m_cells[i - 1].weightMax) {
                cellEnd = i;
            }
            else {
                cellBegin = i;
            }
        }

        return cellToPosition(m_cells[cellBegin], xRange, zRange, y);
    }

    /// <summary>
    /// This is a struct, so list entries are copies, and every change must be read, modified and
    /// written back, as initializeObserver does.
    /// </summary>
    private struct ProbabilityCell {
        public int weightMax;
        public int weight;
        public int x;
        public int z;
        public int distanceToObserver;
    }
}
}
