/*
 * Converts between Flash's six-value affine matrix (a, b, c, d, tx, ty) and the translation,
 * scale, rotation and pivot form used by the player, and rebuilds a Unity matrix from that form.
 * buildFrameTransformation chains the steps: it lifts the affine matrix into a Matrix4x4,
 * decomposes it, rebuilds it, and fixes the signs of the scale from the source values.
 */
using System;
using UnityEngine;

namespace FlashAnimation
{
  public static class MatrixDecomposition
  {
    public static Matrix4x4 toMatrix(FLAMatrix matrix)
    {
      // default(Matrix4x4) is all zeros, so rows 2 and 3 remain zero; only the 2D part is filled.
      Matrix4x4 result = default(Matrix4x4);
      result.SetRow(0, new Vector4(matrix.a, matrix.b, 0f, matrix.tx));
      result.SetRow(1, new Vector4(matrix.c, matrix.d, 0f, matrix.ty));
      return result;
    }

    public static FLADecomposedMatrix decompose(Matrix4x4 matrix)
    {
      FLADecomposedMatrix decomposed = new FLADecomposedMatrix();
      decomposed.translation = new Vector2(matrix[0, 3], matrix[1, 3]);
      // Length of the first column; a value below 0.001 (scale under about 0.0316) throws, since
      // dividing by the scale would be unstable.
      float scaleXSquared = matrix[0, 0] * matrix[0, 0] + matrix[1, 0] * matrix[1, 0];
      if (scaleXSquared < 0.001f)
      {
        throw new Exception("cannot calculate scaleX!");
      }
      float scaleYSquared = matrix[1, 0] * matrix[1, 0] + matrix[1, 1] * matrix[1, 1];
      if (scaleYSquared < 0.001f)
      {
        throw new Exception("cannot calculate scaleY!");
      }
      // Both scales come out positive here, so mirroring is lost at this step;
      // buildFrameTransformation puts the sign back.
      decomposed.scale = new Vector2(Mathf.Sqrt(scaleXSquared), Mathf.Sqrt(scaleYSquared));
      // Rotation is taken from the second column after dividing by scale y, then turned from
      // radians to degrees.
      decomposed.rotation = Mathf.Rad2Deg * Mathf.Atan2(matrix[1, 0] / decomposed.scale.y, matrix[1, 1] / decomposed.scale.y);
      return decomposed;
    }

    public static void decompose(FLAMatrix matrix, FLADecomposedMatrix result)
    {
      result.translation = new Vector2(matrix.tx, matrix.ty);
      float scaleXSquared = matrix.a * matrix.a + matrix.c * matrix.c;
      if (scaleXSquared < 0.001f)
      {
        throw new Exception("cannot calculate scaleX!");
      }
      float scaleYSquared = matrix.b * matrix.b + matrix.d * matrix.d;
      if (scaleYSquared < 0.001f)
      {
        throw new Exception("cannot calculate scaleY!");
      }
      // The signs of a and d are carried into the scales, so a mirrored axis gives a negative
      // scale.
      result.scale = new Vector2(Mathf.Sign(matrix.a) * Mathf.Sqrt(scaleXSquared), Mathf.Sign(matrix.d) * Mathf.Sqrt(scaleYSquared));
      result.rotation = Mathf.Rad2Deg * Mathf.Atan2(-matrix.c / result.scale.x, matrix.a / result.scale.x);
    }

    /// <summary>
    /// Builds translation × (rotation and scale) × (pivot to origin): the point is moved so the
    /// pivot sits at the origin, rotated and scaled, moved back by the pivot, then translated.
    /// </summary>
    public static Matrix4x4 buildMatrixFromFrameTransformation(FLAFrameTransformation m)
    {
      Matrix4x4 matrix = Matrix4x4.identity;
      float f = -m.matrix.rotation * Mathf.Deg2Rad;
      float cos = Mathf.Cos(f);
      float sin = Mathf.Sin(f);
      matrix.SetRow(0, new Vector4(m.matrix.scale.x * cos, m.matrix.scale.x * -sin, 0f, m.transformationPoint.x));
      matrix.SetRow(1, new Vector4(m.matrix.scale.y * sin, m.matrix.scale.y * cos, 0f, m.transformationPoint.y));
      Matrix4x4 toPivot = Matrix4x4.identity;
      toPivot.SetRow(0, new Vector4(1f, 0f, 0f, -m.transformationPoint.x));
      toPivot.SetRow(1, new Vector4(0f, 1f, 0f, -m.transformationPoint.y));
      Matrix4x4 translation = Matrix4x4.identity;
      translation.SetRow(0, new Vector4(1f, 0f, 0f, m.matrix.translation.x));
      translation.SetRow(1, new Vector4(0f, 1f, 0f, m.matrix.translation.y));
      return translation * matrix * toPivot;
    }

    public static FLAFrameTransformation buildFrameTransformation(FLAMatrix matrix, Vector2 center, Vector2 transformPoint)
    {
      FLAFrameTransformation transformation = new FLAFrameTransformation();
      Matrix4x4 matrix2 = MatrixDecomposition.toMatrix(matrix);
      Vector3 vector = matrix2 * new Vector4(0f, 0f, 0f, 0f);
      Vector2 translation = new Vector2(matrix.tx - vector.x, matrix.ty - vector.y);
      transformation.matrix = MatrixDecomposition.decompose(matrix2);
      transformation.matrix.translation = translation;
      Matrix4x4 m = MatrixDecomposition.buildMatrixFromFrameTransformation(transformation);
      // Compares the rebuilt diagonal with the source a and d and flips the sign of a scale when
      // they disagree, restoring mirroring that decompose(Matrix4x4) drops.
      if (Mathf.Sign(m[0, 0]) != Mathf.Sign(matrix.a))
      {
        transformation.matrix.scale.x = transformation.matrix.scale.x * -1f;
      }
      if (Mathf.Sign(m[1, 1]) != Mathf.Sign(matrix.d))
      {
        transformation.matrix.scale.y = transformation.matrix.scale.y * -1f;
      }
      return transformation;
    }
  }
}
