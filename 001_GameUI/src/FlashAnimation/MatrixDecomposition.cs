using System;
using UnityEngine;

namespace FlashAnimation
{
  public static class MatrixDecomposition
  {
    /// <summary>
    /// The entries a and b form the first row and c and d the second, with tx and ty as the
    /// translation column.
    /// </summary>
    public static Matrix4x4 toMatrix(FLAMatrix matrix)
    {
      // This starts from default and not identity, so the third and fourth rows are all zero.
      Matrix4x4 result = default(Matrix4x4);
      result.SetRow(0, new Vector4(matrix.a, matrix.b, 0f, matrix.tx));
      result.SetRow(1, new Vector4(matrix.c, matrix.d, 0f, matrix.ty));
      return result;
    }

    public static FLADecomposedMatrix decompose(Matrix4x4 matrix)
    {
      FLADecomposedMatrix fLADecomposedMatrix = new FLADecomposedMatrix();
      fLADecomposedMatrix.translation = new Vector2(matrix[0, 3], matrix[1, 3]);
      // A scale near zero would make the rotation division degenerate, so it is rejected with an
      // exception instead.
      float num = matrix[0, 0] * matrix[0, 0] + matrix[1, 0] * matrix[1, 0];
      if (num < 0.001f)
      {
        throw new Exception("cannot calculate scaleX!");
      }
      float num2 = matrix[1, 0] * matrix[1, 0] + matrix[1, 1] * matrix[1, 1];
      if (num2 < 0.001f)
      {
        throw new Exception("cannot calculate scaleY!");
      }
      fLADecomposedMatrix.scale = new Vector2(Mathf.Sqrt(num), Mathf.Sqrt(num2));
      // Rotation is taken from the second column after dividing by scale y. 57.29578 converts
      // radians to degrees.
      fLADecomposedMatrix.rotation = 57.29578f * Mathf.Atan2(matrix[1, 0] / fLADecomposedMatrix.scale.y, matrix[1, 1] / fLADecomposedMatrix.scale.y);
      return fLADecomposedMatrix;
    }

    public static void decompose(FLAMatrix matrix, FLADecomposedMatrix result)
    {
      result.translation = new Vector2(matrix.tx, matrix.ty);
      float num = matrix.a * matrix.a + matrix.c * matrix.c;
      if (num < 0.001f)
      {
        throw new Exception("cannot calculate scaleX!");
      }
      float num2 = matrix.b * matrix.b + matrix.d * matrix.d;
      if (num2 < 0.001f)
      {
        throw new Exception("cannot calculate scaleY!");
      }
      // Each scale takes the sign of its diagonal entry, so a mirrored axis keeps a negative
      // scale.
      result.scale = new Vector2(Mathf.Sign(matrix.a) * Mathf.Sqrt(num), Mathf.Sign(matrix.d) * Mathf.Sqrt(num2));
      result.rotation = 57.29578f * Mathf.Atan2(-matrix.c / result.scale.x, matrix.a / result.scale.x);
    }

    public static Matrix4x4 buildMatrixFromFrameTransformation(FLAFrameTransformation m)
    {
      Matrix4x4 identity = Matrix4x4.identity;
      float f = -m.matrix.rotation * 0.0174532924f;
      float num = Mathf.Cos(f);
      float num2 = Mathf.Sin(f);
      identity.SetRow(0, new Vector4(m.matrix.scale.x * num, m.matrix.scale.x * -num2, 0f, m.transformationPoint.x));
      identity.SetRow(1, new Vector4(m.matrix.scale.y * num2, m.matrix.scale.y * num, 0f, m.transformationPoint.y));
      Matrix4x4 matrix4x = Matrix4x4.identity;
      matrix4x.SetRow(0, new Vector4(1f, 0f, 0f, -m.transformationPoint.x));
      matrix4x.SetRow(1, new Vector4(0f, 1f, 0f, -m.transformationPoint.y));
      Matrix4x4 matrix4x2 = Matrix4x4.identity;
      matrix4x2.SetRow(0, new Vector4(1f, 0f, 0f, m.matrix.translation.x));
      matrix4x2.SetRow(1, new Vector4(0f, 1f, 0f, m.matrix.translation.y));
      // The order is: move to the pivot, scale and rotate, return by the pivot, then apply the
      // translation.
      identity = matrix4x2 * identity * matrix4x;
      return identity;
    }

    public static FLAFrameTransformation buildFrameTransformation(FLAMatrix matrix, Vector2 center, Vector2 transformPoint)
    {
      FLAFrameTransformation fLAFrameTransformation = new FLAFrameTransformation();
      Matrix4x4 matrix2 = MatrixDecomposition.toMatrix(matrix);
      // A vector with w set to 0 ignores translation, so this product is always zero and the
      // translation equals tx and ty.
      Vector3 vector = matrix2 * new Vector4(0f, 0f, 0f, 0f);
      Vector2 translation = new Vector2(matrix.tx - vector.x, matrix.ty - vector.y);
      fLAFrameTransformation.matrix = MatrixDecomposition.decompose(matrix2);
      fLAFrameTransformation.matrix.translation = translation;
      Matrix4x4 m = MatrixDecomposition.buildMatrixFromFrameTransformation(fLAFrameTransformation);
      // The rebuilt matrix is compared with the source, and the sign of any axis whose diagonal
      // sign flipped during decomposition is restored.
      if (Mathf.Sign(m[0, 0]) != Mathf.Sign(matrix.a))
      {
        fLAFrameTransformation.matrix.scale.x = fLAFrameTransformation.matrix.scale.x * -1f;
      }
      if (Mathf.Sign(m[1, 1]) != Mathf.Sign(matrix.d))
      {
        fLAFrameTransformation.matrix.scale.y = fLAFrameTransformation.matrix.scale.y * -1f;
      }
      return fLAFrameTransformation;
    }
  }
}
