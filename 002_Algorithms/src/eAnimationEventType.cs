/// <summary>
/// Animation event kinds, from attacks and state changes to effects, audio and camera shake.
/// </summary>
public enum eAnimationEventType
{
	Unknown,
	Attack,
	State,
	Disappear,
	AnimationShift,
	SkillShift,
	Emitter,
	VFX,
	Audio,
	CameraShake,
	RotateModel,
}
