/*
 * Hosts an FLAPlayer inside a UGUI layout element: it sizes the element from the movie, fits the
 * movie into the element according to an icon-style scaling mode, and renders it on every paint.
 * Setting movie only marks it as changed; the player gets the movie in the next commitProperties
 * pass.
 */
using UGUI;
using UnityEngine;

namespace FlashAnimation
{
  public class UGUI_FlashPlayer : UGUI.UGUI_RelativeLayout
  {
    private UGUI.UGUI_Icon.EMode m_mode;
    private FLAMovie m_movie;
    private bool m_dirtyMovie;
    public FLAPlayer player = new FLAPlayer();
    public float timeScale = 1f;

    public UGUI.UGUI_Icon.EMode mode
    {
      get
      {
        return this.m_mode;
      }
      set
      {
        // Returns early on an unchanged value to avoid needless layout passes.
        if (this.m_mode == value)
        {
          return;
        }
        this.m_mode = value;
        this.invalidateSize();
        this.invalidateDisplayList();
      }
    }

    public FLAMovie movie
    {
      get
      {
        return this.m_movie;
      }
      set
      {
        if (this.m_movie == value)
        {
          return;
        }
        this.m_movie = value;
        // Handing the movie to the player waits until commitProperties, following the layout's
        // invalidate-then-commit cycle.
        this.m_dirtyMovie = true;
        this.invalidateSize();
      }
    }

    public override void commitProperties()
    {
      base.commitProperties();
      if (this.m_dirtyMovie)
      {
        this.m_dirtyMovie = false;
        this.player.setMovie(this.movie);
      }
    }

    public override void measure()
    {
      base.measure();
      if (this.movie != null)
      {
        // A width_mode or height_mode of 0 makes the element take the movie's native size, passed
        // through the layout constraints.
        if (this.width_mode == 0)
        {
          this.m_measured_width = this.constraintWidth(this.movie.width);
        }
        if (this.height_mode == 0)
        {
          this.m_measured_height = this.constraintHeight(this.movie.height);
        }
      }
    }

    public Rect getMovieRect()
    {
      if (this.movie != null)
      {
        switch (this.mode)
        {
          case UGUI.UGUI_Icon.EMode.eOriginal:
            // Native size, centered; it overhangs equally on both sides when the element is
            // smaller.
            return new Rect((this.width - this.movie.width) * 0.5f, (this.height - this.movie.height) * 0.5f, this.movie.width, this.movie.height);
          case UGUI.UGUI_Icon.EMode.eStretch:
            return new Rect(0f, 0f, this.width, this.height);
          // Fits inside the element and letterboxes. Example: a 100×100 movie in a 200×100 box
          // gives spareWidth 100 and the rect (50, 0, 100, 100).
          case UGUI.UGUI_Icon.EMode.eExpand:
          {
            float movieAspect = this.movie.width / this.movie.height;
            float boxAspect = this.width / this.height;
            if (movieAspect > boxAspect)
            {
              float spareHeight = this.height - this.width / movieAspect;
              return new Rect(0f, spareHeight * 0.5f, this.width, this.height - spareHeight);
            }
            float spareWidth = this.width - this.height * movieAspect;
            return new Rect(spareWidth * 0.5f, 0f, this.width - spareWidth, this.height);
          }
          // Covers the element and crops the overflow. The same 100×100 movie in a 200×100 box
          // gives spareHeight −100 and the rect (0, −50, 200, 200).
          case UGUI.UGUI_Icon.EMode.eZoom:
          {
            float movieAspect = this.movie.width / this.movie.height;
            float boxAspect = this.width / this.height;
            if (movieAspect > boxAspect)
            {
              float spareWidth = this.width - this.height * movieAspect;
              return new Rect(spareWidth * 0.5f, 0f, this.width - spareWidth, this.height);
            }
            float spareHeight = this.height - this.width / movieAspect;
            return new Rect(0f, spareHeight * 0.5f, this.width, this.height - spareHeight);
          }
          default:
            break;
        }
      }
      return new Rect(0f, 0f, this.width, this.height);
    }

    public override void onPaint(Vector2 offset)
    {
      base.onPaint(offset);
      if (this.movie != null)
      {
        Rect rect = new Rect(offset.x, offset.y, this.rectangle.width, this.rectangle.height);
        Rect movieRect = this.getMovieRect();
        this.player.m_size = new Vector2(movieRect.width, movieRect.height);
        // Adds the movie rect offset to the paint offset, so the player works in the same
        // coordinates as this paint call.
        this.player.m_position = new Vector3(rect.x + movieRect.x, rect.y + movieRect.y, 0f);
        // Uses real time rather than scaled game time, so the animation keeps running while
        // Time.timeScale is 0; timeScale here changes its speed.
        float time = Time.realtimeSinceStartup * this.timeScale;
        // Skips rendering for an empty rect, which would give a zero scale in render.
        if (movieRect.width > 0f && movieRect.height > 0f)
        {
          this.player.render(time);
        }
      }
    }
  }
}
