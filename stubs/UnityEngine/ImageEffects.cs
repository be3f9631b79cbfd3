// Stand-in for Unity's standard image effects: they hold their values and draw nothing (no renderer here).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {
	public class BlurOptimized : Behaviour {
		public float blurSize;
	}

	public class Twirl : Behaviour {
		public float angle;
	}

	public class Fisheye : Behaviour {
		public float strengthX;
		public float strengthY;
	}
}
