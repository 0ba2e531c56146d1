/*
 * Each frame, switches the four assigned image effects off below the Good quality level and back
 * on at Good or above.
 */
using UnityEngine;

public class EffectController : MonoBehaviour {

	public Generate2DReflection generate2dReflection;
	public GlowEffectThreshold_26 glowEffect;
	public MotionBlurEdge motionBlur;
	public ColorCorrectionEffect colorCorrection; 
	
	void Update () {

		// Because this check runs every frame, a quality change at runtime takes effect at once;
		// unassigned fields are skipped by the null checks.
		if (QualitySettings.currentLevel < QualityLevel.Good) {

			if (generate2dReflection) {
				generate2dReflection.enabled = false;
			}

			if (glowEffect) {
				glowEffect.enabled = false;
			}

			if (motionBlur) {
				motionBlur.enabled = false;
			}

			if (colorCorrection) {
				colorCorrection.enabled = false;
			}			
		} else {

			if (generate2dReflection) {
				generate2dReflection.enabled = true;
			}
			
			if (glowEffect) {
				glowEffect.enabled = true;
			}
			
			if (motionBlur) {
				motionBlur.enabled = true; 
			}
			
			if (colorCorrection) {
				colorCorrection.enabled = true;
			}	
		}
	}
}
