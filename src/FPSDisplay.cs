using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
		public static bool displayFPS = false;
		public float updateInterval = 0.1F;
		public SpriteTextWithShadow fpsText;
	
		private float accum = 0.0F; // FPS accumulated over the interval
		private int frames = 0; // Frames drawn over the interval
		private float timeleft; // Left time for current interval
		private bool booLastDisPlayFPS;

		/// <summary>
		/// When the counter is off at start, the text is hidden until displayFPS is turned on.
		/// </summary>
		void Start () {
				timeleft = updateInterval;
				if (!displayFPS) {
						fpsText.Hide(true);
				} else {
						booLastDisPlayFPS = FPSDisplay.displayFPS;
						fpsText.Hide(!displayFPS);
				}
		}
	
		void Update () {

				//判斷是否要顯示 FPS
				if(booLastDisPlayFPS != FPSDisplay.displayFPS)
				{
						fpsText.Hide(!displayFPS);
						booLastDisPlayFPS = FPSDisplay.displayFPS;
				}

				if(FPSDisplay.displayFPS)
				{

						timeleft -= Time.deltaTime;
						// Sums per-frame rates scaled by timeScale; averaging the rates per frame
						// differs from frames divided by elapsed time when frame times vary.
						accum += Time.timeScale/Time.deltaTime;
						++frames;
					
						// Interval ended - update GUI text and start new interval
						if( timeleft <= 0.0 )
						{
								// display two fractional digits (f2 format)
								float fps = accum/frames;
								fpsText.SetText(System.String.Format("{0:F2} FPS",fps));

								// Below 10 FPS is red, 10 to under 30 yellow, 30 and up green.
								if(fps < 10)
										fpsText.SetTextColor(Color.red);
								else
										if(fps < 30)
												fpsText.SetTextColor(Color.yellow);
										else
												fpsText.SetTextColor(Color.green);
								// Resetting here starts a fresh interval; any overshoot past zero
								// is dropped rather than carried over.
								timeleft = updateInterval;
								accum = 0.0F;
								frames = 0;
						} 
				}
		}
}
