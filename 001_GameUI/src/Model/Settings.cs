/*
 * Key/value game settings in five typed dictionaries (float, int, bool, string, min-max), filled
 * from and written back to the server's ClientConnection.Settings arrays. Each Settings object can
 * chain to a fallback Settings. A getter first checks its own dictionary and then walks down the
 * fallback chain. At the end of the chain, getters without a default throw KeyNotFoundException,
 * and getters with a default return that default. Vector3 and Color values are stored as three
 * float keys.
 */
using ClientConnection;
using ClientConnection.Extensions;
using System;
using System.Collections.Generic;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Model
{
    public class Settings
    {
        public Dictionary<string, float> m_floatSettings = new Dictionary<string, float>();
        public Dictionary<string, int> m_intSettings = new Dictionary<string, int>();
        public Dictionary<string, bool> m_boolSettings = new Dictionary<string, bool>();
        public Dictionary<string, string> m_stringSettings = new Dictionary<string, string>();
        public Dictionary<string, MinMax> m_minMaxSettings = new Dictionary<string, MinMax>();

		/// <summary>
		/// When set, a key missing here is looked up in this object. The fallback may have its own
		/// fallback, so a lookup can pass through several layers.
		/// </summary>
		Settings m_fallback;

		public Settings(Settings fallback)
		{
			m_fallback = fallback;
		}

		/// <summary>
		/// Compares only this object's own bool, int, float and string dictionaries: the key counts
		/// must match, and then every key must be present in the other object with an equal value.
		/// Neither fallback is consulted.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}

			// If parameter cannot be cast to Settings return false.
			Settings p = obj as Settings;
			if (p == null)
			{
				return false;
			}

			if (this.m_boolSettings.Keys.Count != p.m_boolSettings.Keys.Count)
				return false;

			foreach( var pair in this.m_boolSettings )
			{
				if( !p.m_boolSettings.ContainsKey (pair.Key) )
					return false;

				if( !object.Equals (pair.Value, p.m_boolSettings[pair.Key]) )
					return false;
			}

			if (this.m_intSettings.Keys.Count != p.m_intSettings.Keys.Count)
				return false;

			foreach( var pair in this.m_intSettings )
			{
				if( !p.m_intSettings.ContainsKey (pair.Key) )
					return false;
				
				if( !object.Equals (pair.Value, p.m_intSettings[pair.Key]) )
					return false;
			}

			if (this.m_floatSettings.Keys.Count != p.m_floatSettings.Keys.Count)
				return false;

			foreach( var pair in this.m_floatSettings )
			{
				if( !p.m_floatSettings.ContainsKey (pair.Key) )
					return false;
				
				if( !object.Equals (pair.Value, p.m_floatSettings[pair.Key]) )
					return false;
			}

			if (this.m_stringSettings.Keys.Count != p.m_stringSettings.Keys.Count)
				return false;

			foreach( var pair in this.m_stringSettings )
			{
				if( !p.m_stringSettings.ContainsKey (pair.Key) )
					return false;
				
				if( !object.Equals (pair.Value, p.m_stringSettings[pair.Key]) )
					return false;
			}

			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

        /// <summary>
        /// Merges into the existing values: ids from the server overwrite the same keys, and keys
        /// the server omits stay unchanged. A null array or a null argument leaves that part
        /// untouched.
        /// </summary>
        public void fromServer(ClientConnection.Settings serverSettings)
        {
            if (serverSettings == null)
                return;

            if (serverSettings.floatSettings != null)
                foreach (var floatSetting in serverSettings.floatSettings)
                    m_floatSettings[floatSetting.id] = floatSetting.value;

            if (serverSettings.intSettings != null)
                foreach (var intSetting in serverSettings.intSettings)
                    m_intSettings[intSetting.id] = intSetting.value;

            if (serverSettings.boolSettings != null)
                foreach (var boolSetting in serverSettings.boolSettings)
                    m_boolSettings[boolSetting.id] = boolSetting.value;

            if (serverSettings.stringSettings != null)
                foreach (var stringSetting in serverSettings.stringSettings)
                    m_stringSettings[stringSetting.id] = stringSetting.value;

            if( serverSettings.minMaxSettings != null )
                foreach( var minMaxSetting in serverSettings.minMaxSettings )
					m_minMaxSettings[minMaxSetting.id] = minMaxSetting.value.ToModel();
        }

        /// <summary>
        /// A type with no entries leaves its array null instead of creating an empty array. Entries
        /// are written in the dictionary's enumeration order.
        /// </summary>
        public ClientConnection.Settings toServer()
        {
            var serverSettings = new ClientConnection.Settings();

            if (m_boolSettings.Count > 0)
            {
                serverSettings.boolSettings = new ClientConnection.Settings.BoolSetting[m_boolSettings.Count];

                // The index advances in step with the foreach loop, so the array, sized to Count,
                // is filled exactly.
                var nextSetting = 0;

                foreach (var boolSetting in m_boolSettings)
                {
                    serverSettings.boolSettings[nextSetting]
                        = new ClientConnection.Settings.BoolSetting { id = boolSetting.Key, value = boolSetting.Value };

                    ++nextSetting;
                }
            }

            if (m_intSettings.Count > 0)
            {
                serverSettings.intSettings = new ClientConnection.Settings.IntSetting[m_intSettings.Count];

                var nextSetting = 0;

                foreach (var intSetting in m_intSettings)
                {
                    serverSettings.intSettings[nextSetting]
                        = new ClientConnection.Settings.IntSetting { id = intSetting.Key, value = intSetting.Value };

                    ++nextSetting;
                }
            }

            if (m_floatSettings.Count > 0)
            {
                serverSettings.floatSettings = new ClientConnection.Settings.FloatSetting[m_floatSettings.Count];

                var nextSetting = 0;

                foreach (var floatSetting in m_floatSettings)
                {
                    serverSettings.floatSettings[nextSetting]
                        = new ClientConnection.Settings.FloatSetting { id = floatSetting.Key, value = floatSetting.Value };

                    ++nextSetting;
                }
            }

            if (m_stringSettings.Count > 0)
            {
                serverSettings.stringSettings = new ClientConnection.Settings.StringSetting[m_stringSettings.Count];

                var nextSetting = 0;

                foreach (var stringSetting in m_stringSettings)
                {
                    serverSettings.stringSettings[nextSetting]
                        = new ClientConnection.Settings.StringSetting { id = stringSetting.Key, value = stringSetting.Value };

                    ++nextSetting;
                }
            }

            if( m_minMaxSettings.Count > 0 )
            {
                serverSettings.minMaxSettings = new ClientConnection.Settings.MinMaxSetting[ m_minMaxSettings.Count ];

                var nextSetting = 0;

                foreach( var minMaxSetting in m_minMaxSettings )
                {
                    serverSettings.minMaxSettings[nextSetting]
                        = new ClientConnection.Settings.MinMaxSetting{ id = minMaxSetting.Key, value = new ClientConnection.MinMax(){min=minMaxSetting.Value.Min, max=minMaxSetting.Value.Max } };
                    
                    ++nextSetting;
                }
            }

            return serverSettings;
        }

		public System.Nullable<char> getOptionalChar(string name, System.Nullable<char> defaultValue )
		{
			// A null default makes a missing key, checked across the whole fallback chain, fall
			// through to defaultValue.
			var str = getString(name, null);
			// Only a string of exactly one character yields a char. For example, "x" returns 'x',
			// while "xy" or "" returns defaultValue.
			if (! string.IsNullOrEmpty(str) && str.Length == 1)
				return str[0];
			return defaultValue;
		}

        public float getFloat(string name)
        {
			float result;
            if (!m_floatSettings.TryGetValue(name, out result))
			{
				if( m_fallback != null )
				{
					// Recurses down the chain. Only the last Settings, the one without a fallback,
					// throws when the key is absent everywhere.
					result = m_fallback.getFloat(name);
				}
				else
				{
					throw new KeyNotFoundException("Key \"" + name + "\" was not found in the float Settings");
				}
			}
			return result;
		}

		public bool getBool( string name )
		{
			bool result;
			if( !m_boolSettings.TryGetValue(name, out result) )
			{
				if( m_fallback != null )
				{
					result = m_fallback.getBool( name );
				}
				else
				{
					throw new KeyNotFoundException("Key \"" + name + "\" was not found in the bool Settings" );
				}
			}
			return result;
		}
		
		/// <summary>
		/// Never throws for a missing key. The default is passed down the chain and is used only if
		/// no layer has the key.
		/// </summary>
		public bool getBool( string name, bool defaultValue )
		{
			bool result;
			if( m_boolSettings.TryGetValue( name, out result ) )
			{
				return result;
			}
			
			if( m_fallback != null )
			{
				return m_fallback.getBool( name, defaultValue );
			}

			return defaultValue;
		}
		
		public int getInt( string name )
		{
			int result;
			
			if( !m_intSettings.TryGetValue( name, out result ) )
			{
				if( m_fallback != null )
				{
					result = m_fallback.getInt( name );
				}
				else
				{
					throw new KeyNotFoundException("Key \"" + name + "\" was not found in the int Settings" );
				}
			}
			
			return result;
		}

		/// <summary>
		/// Reads the same three floats as getVector3. For example, "bg" reads bgX, bgY and bgZ as
		/// red, green and blue. The three-argument Color constructor sets alpha to 1.
		/// </summary>
		public Color getColor(string name)
		{
			var v3 = getVector3(name);
			
			return new Color( v3.x, v3.y, v3.z );
		}

		public Vector3 getVector3(string name)
		{
			// Each component is looked up on its own, so X could come from this layer and Y from a
			// fallback. If any component is missing from every layer, this throws.
			var x = getFloat(name + "X");
			var y = getFloat(name + "Y");
			var z = getFloat(name + "Z");
			
			return new Vector3( x, y, z );
		}

		public MinMax getMinMax( string name )
		{
            MinMax result;

			if( !m_minMaxSettings.TryGetValue( name, out result ) )
			{
				if( m_fallback != null )
				{
					result = m_fallback.getMinMax( name );
				}
				else
				{
					throw new KeyNotFoundException("Key \"" + name + "\" was not found in the minMax Settings" );
				}
			}

			return result;
		}

		public MinMax getMinMax( string name, MinMax defaultValue )
		{
			MinMax result;
			if( m_minMaxSettings.TryGetValue( name, out result ) )
			{
				return result;
			}
			
			if( m_fallback != null )
			{
				return m_fallback.getMinMax( name, defaultValue );
			}
			
			return defaultValue;
		}

		public float getFloat( string name, float defaultValue )
        {
			float result;
            if (m_floatSettings.TryGetValue(name, out result))
			{
				return result;
			}
			else if( m_fallback != null )
			{
				return m_fallback.getFloat( name, defaultValue );
			}

            return defaultValue;
        }

        public int getInt(string name, int defaultValue)
        {
            int result;
			if (m_intSettings.TryGetValue(name, out result))
			{
				return result;
			}
			else if( m_fallback != null )
			{
				return m_fallback.getInt( name, defaultValue );
			}

            return defaultValue;
        }

        public string getString(string name, string defaultValue)
        {
            string result;
			if (m_stringSettings.TryGetValue(name, out result))
			{
				return result;
			}
			else if( m_fallback != null )
			{
				return m_fallback.getString( name, defaultValue );
			}

			return defaultValue;
		}
	}
}
