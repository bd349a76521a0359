/*
 * Property-grid data source that exposes the weather settings of an engine environment one field
 * at a time. A single cached weather description backs all properties. Each getter first reloads
 * the cache from the environment and returns one field; each setter edits one field of the cache,
 * pushes the whole description back with SetWeatherParameters and raises PropertyChanged named
 * after the property. Setters compare against the cached value, which reflects the last read or
 * write, so an unchanged value causes no engine call and no event. Refresh raises the event for
 * every public property so bound views re-read them.
 */
using MovieEngineCLR;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using System.Drawing;

namespace MovieEditor.DataSource.Environment
{
	internal class KEnvWeatherDataSource : INotifyPropertyChanged
	{
		private KG_EnvironmentCLR			environment;
		/// <summary>
		/// Starts as a new description; until a getter runs, setters compare against these initial
		/// values.
		/// </summary>
		private EnvWeatherDescCLR			weather = new EnvWeatherDescCLR();

		public event PropertyChangedEventHandler PropertyChanged;

		public KEnvWeatherDataSource(KG_EnvironmentCLR _environment)
		{
			// The environment must be non-null, because every property accessor except the
			// WeatherDesc getter calls into it.
			environment = _environment;
		}

		public EnvWeatherDescCLR WeatherDesc
		{
			get { return weather; }
			// Replaces the cache and pushes it to the environment but raises no PropertyChanged,
			// so bound views see it only after Refresh or a later change.
			set
			{
				weather = value;
				environment.SetWeatherParameters(weather);
			}
		}
		
		/// <summary>
		/// CallerMemberName fills in the calling property's name, so the setters below pass
		/// nothing.
		/// </summary>
		private void SendPropertyChange([CallerMemberName]string strPropertyName = "")
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(strPropertyName));
		}

		public void Refresh()
		{
			// Uses reflection over every public property, WeatherDesc included, and fires one
			// event per property.
			foreach(var property in typeof(KEnvWeatherDataSource).GetProperties())
			{
				SendPropertyChange(property.Name);
			}
		}


		#region 属性

		/// <summary>
		/// DisplayName sets the label a PropertyGrid shows for the property; the labels here are
		/// Chinese.
		/// </summary>
		[DisplayName("开启天气")]
		public bool Enable
		{
			get
			{
				// Reading any of these properties reloads the whole cached description, not only
				// the field returned.
				environment.GetWeatherParameters(ref weather);
				return weather.bEnable;
			}
			set
			{
				// A write of the same value is a no-op; otherwise the change is stored, sent and
				// announced in that order.
				if (weather.bEnable != value)
				{
					weather.bEnable = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("天气类型")]
		public int WeatherType
		{
			get
			{
				// The weather type is a plain int, and no range is checked before it is sent to
				// the environment.
				environment.GetWeatherParameters(ref weather);
				return weather.eType;
			}
			set
			{
				if (weather.eType != value)
				{
					weather.eType = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("密度")]
		public float Density
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fDensity;
			}

			set
			{
				if (weather.fDensity != value)
				{
					weather.fDensity = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("速度")]
		public float Speed
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fSpeed;
			}

			set
			{
				if (weather.fSpeed != value)
				{
					weather.fSpeed = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("长")]
		public float Length
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fLength;
			}

			set
			{
				if (weather.fLength != value)
				{
					weather.fLength = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("宽")]
		public float Width
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fWidth;
			}

			set
			{
				if (weather.fWidth != value)
				{
					weather.fWidth = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("透明度")]
		public float Alpha
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fAlpha;
			}

			set
			{
				if (weather.fAlpha != value)
				{
					weather.fAlpha = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("风速")]
		public float Wind
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fWind;
			}

			set
			{
				if (weather.fWind != value)
				{
					weather.fWind = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("明度")]
		public float BrightnessPercent
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fBrightNessPercent;
			}

			set
			{
				if (weather.fBrightNessPercent != value)
				{
					weather.fBrightNessPercent = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("贴图")]
		public string Texture
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.strParticleTexture;
			}

			set
			{
				if (weather.strParticleTexture != value)
				{
					weather.strParticleTexture = value;
					// Changing the texture also sets bRefreshResource before the push, as the
					// material switch, material file and rain textures do; the other properties
					// leave that flag as it is.
					weather.bRefreshResource = true;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("开启水花")]
		public bool EnableSplash
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.bEnableSplash;
			}

			set
			{
				if (weather.bEnableSplash != value)
				{
					weather.bEnableSplash = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("开启水花扭曲")]
		public bool DropShockWave
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.bEnableDropShockWave;
			}

			set
			{
				if (weather.bEnableDropShockWave != value)
				{
					weather.bEnableDropShockWave = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("密度阈值")]
		public float DensityGate
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fDensityGate;
			}

			set
			{
				if (weather.fDensityGate != value)
				{
					weather.fDensityGate = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("速度阈值")]
		public float SpeedGate
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fSpeedGate;
			}

			set
			{
				if (weather.fSpeedGate != value)
				{
					weather.fSpeedGate = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("水花透明度")]
		public float SplashAlpha
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fSplashAlpha;
			}

			set
			{
				if (weather.fSplashAlpha != value)
				{
					weather.fSplashAlpha = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("水花大小")]
		public float SplashScale
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fSplashScale;
			}

			set
			{
				if (weather.fSplashScale != value)
				{
					weather.fSplashScale = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("使用材质")]
		public bool UseMaterial
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.bUseMaterial;
			}

			set
			{
				if (weather.bUseMaterial != value)
				{
					weather.bUseMaterial = value;
					weather.bRefreshResource = true;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("材质文件")]
		public string MaterialFile
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.strMaterialFile;
			}

			set
			{
				if (weather.strMaterialFile != value)
				{
					weather.strMaterialFile = value;
					weather.bRefreshResource = true;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("新版")]
		public bool UseNew
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.bUseNew;
			}

			set
			{
				if (weather.bUseNew != value)
				{
					weather.bUseNew = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("雨丝颜色")]
		public Color RainColor
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				// The colour travels as a 32-bit ARGB integer: Color.Red, for instance, is stored
				// as 0xFFFF0000, which as an int is -65536.
				return Color.FromArgb(weather.nRainColor);
			}

			set
			{
				// Comparison is on the ARGB value, so two Color values with the same channels
				// count as equal even if one is a named colour.
				if (weather.nRainColor != value.ToArgb())
				{
					weather.nRainColor = value.ToArgb();
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("雨丝贴图")]
		public string[] RainTextures
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				// Returns the array held in the cache, so changing its elements calls neither
				// SetWeatherParameters nor PropertyChanged.
				return weather.arrStrRainTexture;
			}

			set
			{
				// This compares array references, not contents, so assigning a new array with
				// identical paths still stores, refreshes and pushes it.
				if (weather.arrStrRainTexture != value)
				{
					weather.arrStrRainTexture = value;
					weather.bRefreshResource = true;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("波浪强度")]
		public float WaterWaveIntensity
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fWaterWaveIntensity;
			}

			set
			{
				// Like the other float setters, the test is exact equality, so any tiny difference
				// from the cached value is pushed.
				if (weather.fWaterWaveIntensity != value)
				{
					weather.fWaterWaveIntensity = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}

		[DisplayName("雨涟漪强度")]
		public float RainRippleIntensity
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fRainRippleIntensity;
			}

			set
			{
				if (weather.fRainRippleIntensity != value)
				{
					weather.fRainRippleIntensity = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}
		

		[DisplayName("风力系数")]
		public float WindScale
		{
			get
			{
				environment.GetWeatherParameters(ref weather);
				return weather.fWindScale;
			}

			set
			{
				if (weather.fWindScale != value)
				{
					// No range or sign check is done on any float here; negative or zero values
					// are passed to the environment as given.
					weather.fWindScale = value;
					environment.SetWeatherParameters(weather);
					SendPropertyChange();
				}
			}
		}


		#endregion
	}
}
