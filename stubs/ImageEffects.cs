// Stand-ins for the image effects that EffectController switches on and off. Each is an empty
// MonoBehaviour: the engine's renderer, which would draw them, is not rebuilt.
using UnityEngine;

public class Generate2DReflection : MonoBehaviour { }

public class GlowEffectThreshold_26 : MonoBehaviour { }

public class MotionBlurEdge : MonoBehaviour { }

public class ColorCorrectionEffect : MonoBehaviour { }
