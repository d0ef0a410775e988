/*
 * Shows one frame from a list of named textures on an icon. Setting the frame names marks them
 * dirty. commitProperties then resolves each name through the texture manager, moves to frame 0
 * and hands the current frame's icon data to the base icon.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleGraphics;

namespace UGUI
{
	public class UGUI_IconSheet : UGUI_Icon
	{
		protected bool						m_dirtyFrames;
		protected bool						m_currentFrameDirty;

		protected List<string>				m_frames = new List<string>();
		protected List<IconData>			m_iconFrames = new List<IconData>();

		/// <summary>
		/// -1 means no frame is chosen. An index outside the loaded frames leaves the request
		/// pending, so it is applied on a later commit once enough frames exist.
		/// </summary>
		protected int						m_currentFrame = -1;

		public UGUI_IconSheet()
		{
		}

		// ----------------------------------------------
		public List<string> frames {
			get { return m_frames; }
			set {
				// Copies the names into the owned list. Assigning that same list again skips the
				// copy but still forces every texture to be looked up again.
				if(!ReferenceEquals(value, m_frames)) {
					m_frames.Clear();
					m_frames.AddRange(value);
				}
				
				m_dirtyFrames = true;
				invalidateProperties();
			}
		}
		// ----------------------------------------------
		public void setFrames(string path, int start, int end, string format = "00")
		{
			List<string> frames = new List<string>();
			for(int i=start; i<=end; i++) {
				// With format "00", setFrames("run_", 1, 3) gives run_01, run_02 and run_03.
				frames.Add(path + i.ToString(format));
			}
			this.frames = frames;
		}

		// ----------------------------------------------
		public int currentFrame {
			get { return m_currentFrame; }
			set {
				if(m_currentFrame != value) {
					m_currentFrame = value;
					
					m_currentFrameDirty = true;
					invalidateProperties();
				}
			}
		}
	
		// ----------------------------------------------
		public override void commitProperties()
		{
			base.commitProperties();
			if(m_dirtyFrames) {
				m_dirtyFrames = false;
				m_iconFrames.Clear();
				for(int i=0; i<frames.Count; i++) {
					m_iconFrames.Add(UGUI_Manager.instance.m_textures_manager.get(frames[i]));
				}
				if(m_iconFrames.Count > 0) {
					currentFrame = 0;
				}
				m_currentFrameDirty = true;
			}
			if(m_currentFrameDirty) {
				if(m_iconFrames != null && m_iconFrames.Count > m_currentFrame) {
					if(m_currentFrame >= 0) {
						m_currentFrameDirty = false;
						icon_data = m_iconFrames[m_currentFrame];
					}
				}
			}
		}
	};
};
