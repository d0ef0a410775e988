/*
 * Plays a Flash-style timeline movie by drawing it through Unity's immediate-mode GUI every time
 * render is called. render turns the elapsed time into a fractional frame number, wraps or clamps
 * it, and then walks each layer of the main timeline. Each layer finds its active keyframe, blends
 * the transform and alpha of that keyframe toward the next one when the keyframe has a motion
 * tween, and draws the first element it finds. Graphic symbols recurse into their own timelines. A
 * private stack of matrices is kept in step with GUI.matrix, so every nested push must be matched
 * by a pop before render returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace FlashAnimation
{
  public class FLAPlayer
  {
    public enum ELoopingType
    {
      STOP_AT_END,
      LOOP
    }

    /// <summary>
    /// LOOP wraps the playhead back to frame 0 once it passes the last frame; STOP_AT_END holds it
    /// on the last frame.
    /// </summary>
    public FLAPlayer.ELoopingType m_loopingType = FLAPlayer.ELoopingType.LOOP;
    public FLAMovie m_movie;
    public Vector3 m_position = new Vector3(0f, 0f, 0f);
    public Vector2 m_size = new Vector2(100f, 100f);
    /// <summary>
    /// Only advances m_playDuration; a stopped player still renders, holding on the frame it last
    /// computed.
    /// </summary>
    private bool m_isPlaying;
    /// <summary>
    /// Frame at which the current play run began; the playhead is always derived from this plus the
    /// elapsed play time.
    /// </summary>
    private float m_startFrame;
    /// <summary>
    /// Seconds of play since the last gotoFrame, already scaled by playSpeed.
    /// </summary>
    private float m_playDuration;
    private float m_currentFrame;
    /// <summary>
    /// Time value passed to the previous render call; 0 means no call has happened yet.
    /// </summary>
    private float m_recentRenderTime;
    /// <summary>
    /// Stack of accumulated GUI transforms; index 0 holds the GUI.matrix that was active when
    /// render began.
    /// </summary>
    private List<Matrix4x4> m_matrices = new List<Matrix4x4>();
    public float playSpeed = 1f;
    /// <summary>
    /// Slash-separated path of the symbols being drawn, used only in the log message for a missing
    /// bitmap.
    /// </summary>
    private string m_currentSymbolInstance = string.Empty;

    public FLAPlayer()
    {
    }

    /// <summary>
    /// Ignores a null or uninitialized movie and keeps the previous one, so render keeps using the
    /// old movie in that case.
    /// </summary>
    public void setMovie(FLAMovie movie)
    {
      if (movie == null || !movie.isInitialized())
      {
        return;
      }
      this.m_movie = movie;
    }

    public void gotoAndPlay(string label)
    {
      this.gotoAndPlay(this.remapLabelToFrame(label));
    }

    public void gotoAndStop(float startFrame)
    {
      // Resetting the play duration before stopping leaves the playhead exactly on startFrame.
      this.gotoFrame(startFrame);
      this.stop();
    }

    private int remapLabelToFrame(string label)
    {
      return 0;
    }

    public void gotoAndPlay(float startFrame)
    {
      this.gotoFrame(startFrame);
      this.playAnimation();
    }

    public float currentFrame
    {
      get
      {
        return this.m_currentFrame;
      }
    }

    public float totalFrames
    {
      get
      {
        if (this.m_movie != null && this.m_movie.timeline != null)
        {
          return this.m_movie.timeline.totalFrames;
        }
        return 0f;
      }
    }

    /// <summary>
    /// Clears the elapsed play time, so the next render measures from this frame instead of adding
    /// time played earlier.
    /// </summary>
    public void gotoFrame(float startFrame)
    {
      this.m_startFrame = startFrame;
      this.m_currentFrame = startFrame;
      this.m_playDuration = 0f;
    }

    public void playAnimation()
    {
      this.m_isPlaying = true;
    }

    public void stop()
    {
      this.m_isPlaying = false;
    }

    public void render(float time)
    {
      // On the first call dt stays 0, so the first frame shown is startFrame and time before that
      // call is not counted.
      float dt = 0f;
      if (this.m_recentRenderTime != 0.0)
      {
        dt = time - this.m_recentRenderTime;
      }
      this.m_recentRenderTime = time;
      if (this.m_isPlaying)
      {
        this.m_playDuration += dt * this.playSpeed;
      }
      // Example: startFrame 0, frameRate 24, and 0.5 s of play give frame 12. The fraction is
      // kept, so motion tweens blend between whole frames.
      this.m_currentFrame = this.m_startFrame + this.m_movie.frameRate * this.m_playDuration;
      if (this.m_loopingType == FLAPlayer.ELoopingType.STOP_AT_END)
      {
        // With 30 frames, a computed frame of 35 is held at 29.
        this.m_currentFrame = Mathf.Min(this.m_currentFrame, this.m_movie.timeline.totalFrames - 1);
      }
      else if (this.m_loopingType == FLAPlayer.ELoopingType.LOOP)
      {
        // Float modulo keeps the fraction: with 30 frames, 35.4 becomes 5.4.
        this.m_currentFrame = this.m_currentFrame % this.m_movie.timeline.totalFrames;
      }
      this.initMatrices();
      this.pushMatrix();
      // Scales the movie's native width and height to m_size; for example a 200-wide movie drawn
      // at 100 wide gets x scale 0.5.
      Vector3 s = new Vector3(this.m_size.x / this.m_movie.width, this.m_size.y / this.m_movie.height, 1f);
      this.applyMatrix(Matrix4x4.TRS(new Vector3(this.m_position.x, this.m_position.y, 0f), Quaternion.identity, s));
      this.m_currentSymbolInstance = "MOVIE";
      foreach (FLALayer layer in this.m_movie.timeline.layers)
      {
        this.renderLayer(this.m_currentFrame, layer);
      }
      this.popMatrix();
      // Warns when pushes and pops did not balance during this render.
      this.testMatrices();
    }

    private void initMatrices()
    {
      this.m_matrices.Clear();
      // Seeds the stack with the GUI transform of the caller, so the movie is drawn inside
      // whatever transform is already active.
      this.m_matrices.Add(GUI.matrix);
    }

    private Matrix4x4 peekTopMatrix()
    {
      return this.m_matrices[this.m_matrices.Count - 1];
    }

    /// <summary>
    /// Duplicates the top entry; later applyMatrix calls change only the copy, and popMatrix
    /// discards it.
    /// </summary>
    private void pushMatrix()
    {
      this.m_matrices.Add(this.peekTopMatrix());
    }

    private void popMatrix()
    {
      this.m_matrices.RemoveAt(this.m_matrices.Count - 1);
      // Writes the restored top back to GUI.matrix, so sibling layers start from the parent's
      // transform again.
      GUI.matrix = this.peekTopMatrix();
    }

    private void testMatrices()
    {
      if (this.m_matrices.Count != 1)
      {
        Debug.LogWarning("Matrix stack has " + this.m_matrices.Count);
      }
    }

    private void applyMatrix(Matrix4x4 m)
    {
      // Multiplies on the right, so m acts in the local space of the current transform before the
      // parent transforms.
      this.m_matrices[this.m_matrices.Count - 1] = this.peekTopMatrix() * m;
      GUI.matrix = this.peekTopMatrix();
    }

    private void applyColor(FLAColor c)
    {
      // Replaces the tint with white and multiplies the alpha by the inherited alpha, so nested
      // alphas compound: 0.5 inside 0.5 draws at 0.25.
      GUI.color = new Color(1f, 1f, 1f, c.alphaMultiplier * GUI.color.a);
    }

    /// <summary>
    /// Draws one layer at the given frame and restores GUI.matrix and GUI.color afterwards, so the
    /// layer's transform and alpha do not leak into the next layer.
    /// </summary>
    private void renderLayer(float frame, FLALayer layer)
    {
      if (!layer.visible)
      {
        return;
      }
      int frameIndex = this.findFrameIndex(layer, frame);
      if (frameIndex < 0)
      {
        return;
      }
      FLAFrame keyframe = layer.frames[frameIndex];
      // Frame offset inside the keyframe span; symbols use it as their own timeline position.
      float localFrame = frame - keyframe.index;
      FLAElementWithTransformation firstElementInstance = this.getFirstElementInstance(keyframe.elements);
      if (firstElementInstance == null)
      {
        return;
      }
      this.pushMatrix();
      this.applyMatrix(this.calculateMatrixForLayer(layer, frameIndex, frame));
      // Saved here and restored below, because applyColor changes the global GUI color.
      Color color = GUI.color;
      this.applyColor(this.calculateColorForLayer(layer, frameIndex, frame));
      FLASymbolInstance symbolInstance = firstElementInstance as FLASymbolInstance;
      FLABitmapInstance bitmapInstance = firstElementInstance as FLABitmapInstance;
      FLAStaticText textInstance = firstElementInstance as FLAStaticText;
      if (symbolInstance != null)
      {
        this.renderSymbolInstance(symbolInstance, localFrame);
      }
      else if (bitmapInstance != null)
      {
        this.renderBitmapInstance(bitmapInstance, localFrame);
      }
      else if (textInstance != null)
      {
        this.renderTextInstance(textInstance, localFrame);
      }
      GUI.color = color;
      this.popMatrix();
    }

    /// <summary>
    /// Returns the first keyframe whose span covers the whole part of frame; a duration of 0 counts
    /// as an open-ended span. Example: keyframes at 0 with duration 10 and at 10 with duration 5,
    /// frame 12.7 → 12 → the first is skipped (offset 12) and index 1 is returned (offset 2).
    /// Returns -1 when no keyframe covers the frame.
    /// </summary>
    private int findFrameIndex(FLALayer layer, float frame)
    {
      int wholeFrame = (int) frame;
      for (int i = 0; i < layer.frames.Count; i++)
      {
        if (layer.frames[i].index <= wholeFrame)
        {
          int offset = wholeFrame - layer.frames[i].index;
          if (layer.frames[i].duration == 0 || layer.frames[i].duration > offset)
          {
            return i;
          }
        }
      }
      return -1;
    }

    private Matrix4x4 calculateMatrixForLayer(FLALayer layer, int frameIndex, float frame)
    {
      FLAFrame keyframe = layer.frames[frameIndex];
      // The last keyframe blends toward itself, so a tween there keeps its own values.
      FLAFrame nextKeyframe = (frameIndex + 1 < layer.frames.Count) ? layer.frames[frameIndex + 1] : keyframe;
      FLAFrameTransformation frameTransformation = this.getFrameTransformation(keyframe);
      FLAFrameTransformation transformation;
      if (keyframe.tween == FLAFrame.ETween.MOTION)
      {
        FLAFrameTransformation nextFrameTransformation = this.getFrameTransformation(nextKeyframe);
        // t is the progress through the keyframe span: index 10, duration 5, frame 12.5 give t =
        // 0.5.
        transformation = this.interpolateFrameTransformations(frameTransformation, nextFrameTransformation, (frame - keyframe.index) / keyframe.duration);
      }
      else
      {
        transformation = frameTransformation;
      }
      return this.buildMatrixFromFrameTransformation(transformation);
    }

    private FLAColor calculateColorForLayer(FLALayer layer, int frameIndex, float frame)
    {
      FLAFrame keyframe = layer.frames[frameIndex];
      FLAFrame nextKeyframe = (frameIndex + 1 < layer.frames.Count) ? layer.frames[frameIndex + 1] : keyframe;
      FLAColor frameColor = this.getFrameColor(keyframe);
      FLAColor result;
      if (keyframe.tween == FLAFrame.ETween.MOTION)
      {
        FLAColor nextFrameColor = this.getFrameColor(nextKeyframe);
        // Same t as the transform blend, so position and alpha move together.
        result = this.interpolateFrameColor(frameColor, nextFrameColor, (frame - keyframe.index) / keyframe.duration);
      }
      else
      {
        result = frameColor;
      }
      return result;
    }

    private string FrameTransformationToString(FLAFrameTransformation m)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.AppendLine("scale: " + m.matrix.scale);
      stringBuilder.AppendLine("translation: " + m.matrix.translation);
      stringBuilder.AppendLine("rotation: " + m.matrix.rotation);
      stringBuilder.AppendLine("pivot: " + m.transformationPoint);
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Moves the pivot to the origin, then rotates and scales, then translates. The angle is
    /// negated before use, and row 0 is scaled by scale.x and row 1 by scale.y.
    /// </summary>
    private Matrix4x4 buildMatrixFromFrameTransformation(FLAFrameTransformation m)
    {
      Matrix4x4 matrix = Matrix4x4.identity;
      float f = -m.matrix.rotation * Mathf.Deg2Rad;
      float cos = Mathf.Cos(f);
      float sin = Mathf.Sin(f);
      matrix.SetRow(0, new Vector4(m.matrix.scale.x * cos, m.matrix.scale.x * -sin, 0f, m.matrix.translation.x));
      matrix.SetRow(1, new Vector4(m.matrix.scale.y * sin, m.matrix.scale.y * cos, 0f, m.matrix.translation.y));
      Matrix4x4 toPivot = Matrix4x4.identity;
      toPivot.SetRow(0, new Vector4(1f, 0f, 0f, -m.transformationPoint.x));
      toPivot.SetRow(1, new Vector4(0f, 1f, 0f, -m.transformationPoint.y));
      return matrix * toPivot;
    }

    private FLAFrameTransformation interpolateFrameTransformations(FLAFrameTransformation m0, FLAFrameTransformation m1, float t)
    {
      return new FLAFrameTransformation
      {
        matrix = {
          translation = {
            x = Mathf.Lerp(m0.matrix.translation.x, m1.matrix.translation.x, t),
            y = Mathf.Lerp(m0.matrix.translation.y, m1.matrix.translation.y, t)
          },
          scale = {
            x = Mathf.Lerp(m0.matrix.scale.x, m1.matrix.scale.x, t),
            y = Mathf.Lerp(m0.matrix.scale.y, m1.matrix.scale.y, t)
          },
          rotation = Mathf.LerpAngle(m0.matrix.rotation, m1.matrix.rotation, t)
        },
        transformationPoint = m0.transformationPoint,
        center = {
          x = Mathf.Lerp(m0.center.x, m1.center.x, t),
          y = Mathf.Lerp(m0.center.y, m1.center.y, t)
        }
      };
    }

    private FLAColor interpolateFrameColor(FLAColor c0, FLAColor c1, float t)
    {
      // Only alpha is blended; applyColor uses no other channel.
      return new FLAColor
      {
        alphaMultiplier = Mathf.Lerp(c0.alphaMultiplier, c1.alphaMultiplier, t)
      };
    }

    /// <summary>
    /// Copies the transform of the first drawable element in the keyframe; a keyframe with none
    /// gives a default transformation.
    /// </summary>
    private FLAFrameTransformation getFrameTransformation(FLAFrame frame)
    {
      FLAFrameTransformation transformation = new FLAFrameTransformation();
      FLAElementWithTransformation firstElementInstance = this.getFirstElementInstance(frame.elements);
      if (firstElementInstance != null)
      {
        transformation.matrix.rotation = firstElementInstance.ft.matrix.rotation;
        transformation.matrix.scale = firstElementInstance.ft.matrix.scale;
        transformation.matrix.translation = firstElementInstance.ft.matrix.translation;
        transformation.transformationPoint = firstElementInstance.ft.transformationPoint;
        transformation.center = firstElementInstance.ft.center;
      }
      return transformation;
    }

    private FLAColor getFrameColor(FLAFrame frame)
    {
      FLAColor color = new FLAColor();
      FLAElementWithTransformation firstElementInstance = this.getFirstElementInstance(frame.elements);
      if (firstElementInstance != null)
      {
        color.alphaMultiplier = firstElementInstance.color.alphaMultiplier;
      }
      return color;
    }

    /// <summary>
    /// Searches depth first. The first group found ends the search, and whatever its members give
    /// is returned, null included, without looking at later siblings.
    /// </summary>
    private FLAElementWithTransformation getFirstElementInstance(List<FLAElement> elements)
    {
      for (int i = 0; i < elements.Count; i++)
      {
        FLAElementGroup group = elements[i] as FLAElementGroup;
        if (group != null)
        {
          return this.getFirstElementInstance(group.members);
        }
        FLAElementWithTransformation element = elements[i] as FLAElementWithTransformation;
        if (element != null)
        {
          return element;
        }
      }
      return null;
    }

    private void renderSymbolInstance(FLASymbolInstance symbolInstance, float frame)
    {
      float symbolFrame = frame;
      if (symbolInstance.loop == FLASymbolInstance.ELoop.SINGLE_FRAME)
      {
        // A single-frame instance always shows firstFrame, whatever the parent's frame.
        symbolFrame = symbolInstance.firstFrame;
      }
      else
      {
        // Otherwise the symbol runs in step with the parent, offset by firstFrame.
        symbolFrame = symbolInstance.firstFrame + frame;
      }
      // Only graphic symbols are drawn; other symbol types produce no output.
      switch (symbolInstance.symbolType)
      {
      case FLASymbolInstance.ESymbolType.GRAPHIC:
      {
        FLASymbol symbol = this.m_movie.symbolsDictionary[symbolInstance.libraryItemName];
        if (symbolInstance.loop == FLASymbolInstance.ELoop.LOOP && symbol.timeline.totalFrames > 0)
        {
          // Wraps so the symbol loops inside the parent's span; the totalFrames check avoids a
          // modulo by zero.
          symbolFrame %= symbol.timeline.totalFrames;
        }
        string currentSymbolInstance = this.m_currentSymbolInstance;
        this.m_currentSymbolInstance = this.m_currentSymbolInstance + "/" + symbolInstance.libraryItemName;
        foreach (FLALayer layer in symbol.timeline.layers)
        {
          this.renderLayer(symbolFrame, layer);
        }
        // Restores the path so sibling instances log the correct nesting.
        this.m_currentSymbolInstance = currentSymbolInstance;
        break;
      }
      }
    }

    private void renderBitmapInstance(FLABitmapInstance bitmapInstance, float frame)
    {
      Texture2D texture = this.m_movie.bitmaps[bitmapInstance.libraryItemName];
      if (texture != null)
      {
        // Drawn at the local origin in native pixel size; all placement and scaling come from the
        // current GUI.matrix.
        GUI.DrawTexture(new Rect(0, 0, texture.width, texture.height), texture, ScaleMode.StretchToFill, true);
      }
      else
      {
        Debug.Log("renderBitmapInstance: " + bitmapInstance.libraryItemName + " is null\nnesting: " + m_currentSymbolInstance);
      }
    }

    private void renderTextInstance(FLAStaticText textInstance, float frame)
    {
      string text = string.Empty;
      // Joins the text runs in order, dropping any per-run styling.
      for (int i = 0; i < textInstance.runs.Count; i++)
      {
        text += textInstance.runs[i].characters;
      }
      // Drawn in a fixed 100×100 box at the local origin, so longer text is laid out within that
      // box.
      GUI.Label(new Rect(0f, 0f, 100f, 100f), text);
    }
  }
}
