/// <summary>
/// Declares the tween contract and three concrete tweens. dfTweenPlayableBase fixes the playable
/// surface: a name, playing state, Play, Stop and Reset. It also adds Enable and Disable, which
/// toggle the MonoBehaviour's enabled flag. The rotation and vector tweens each supply offset,
/// which combines two values, and evaluate, which interpolates between start and end at a time
/// fraction. The Vector2 kind is the one the menu panels in this document play on Start.
/// </summary>
public abstract class dfTweenPlayableBase : UnityEngine.MonoBehaviour {
    public abstract string TweenName {
        get;
        set;
    }
    public abstract bool IsPlaying {
        get;
    }
    public abstract void Play();
    public abstract void Stop();
    public abstract void Reset();
    public void Enable() {
        enabled = true;
    }
    public void Disable() {
        enabled = false;
    }
    public override string ToString() {
        // Returns the tween name followed by Unity's own description of the object.
        return TweenName + " - " + base.ToString();
    }
}

[UnityEngine.AddComponentMenu("Daikon Forge/Tweens/Rotation")]
public class dfTweenRotation : dfTweenComponent<UnityEngine.Quaternion> {
    /// <summary>
    /// Composes rotations by multiplication, which is not commutative, so argument order matters.
    /// </summary>
    public override UnityEngine.Quaternion offset(UnityEngine.Quaternion lhs, UnityEngine.Quaternion rhs) {
        return lhs * rhs;
    }
    /// <summary>
    /// Interpolates each Euler axis separately instead of slerping the quaternions.
    /// </summary>
    public override UnityEngine.Quaternion evaluate(UnityEngine.Quaternion startValue, UnityEngine.Quaternion endValue, float time) {
        UnityEngine.Vector3 a = startValue.eulerAngles;
        UnityEngine.Vector3 b = endValue.eulerAngles;
        return UnityEngine.Quaternion.Euler(LerpEuler(a, b, time));
    }
    private static UnityEngine.Vector3 LerpEuler(UnityEngine.Vector3 startValue, UnityEngine.Vector3 endValue, float time) {
        return new UnityEngine.Vector3(LerpAngle(startValue.x, endValue.x, time), LerpAngle(startValue.y, endValue.y, time), LerpAngle(startValue.z, endValue.z, time));
    }
    private static float LerpAngle(float startValue, float endValue, float time) {
        // Takes the shorter way around. From 350 to 10 the gap wraps to 20, giving 360 at t=0.5.
        // From 10 to 350 it is 340, which becomes -20, giving 0 at t=0.5.
        float a = UnityEngine.Mathf.Repeat(endValue - startValue, 360f);
        if (a > 180f) {
            a -= 360f;
        }
        return startValue + a * time;
    }
}

[UnityEngine.AddComponentMenu("Daikon Forge/Tweens/Vector2")]
public class dfTweenVector2 : dfTweenComponent<UnityEngine.Vector2> {
    /// <summary>
    /// Vector tweens offset by plain addition and interpolate each component with the inherited
    /// Lerp.
    /// </summary>
    public override UnityEngine.Vector2 offset(UnityEngine.Vector2 lhs, UnityEngine.Vector2 rhs) {
        return lhs + rhs;
    }
    public override UnityEngine.Vector2 evaluate(UnityEngine.Vector2 startValue, UnityEngine.Vector2 endValue, float time) {
        return new UnityEngine.Vector2(Lerp(startValue.x, endValue.x, time), Lerp(startValue.y, endValue.y, time));
    }
}

[UnityEngine.AddComponentMenu("Daikon Forge/Tweens/Vector3")]
public class dfTweenVector3 : dfTweenComponent<UnityEngine.Vector3> {
    public override UnityEngine.Vector3 offset(UnityEngine.Vector3 lhs, UnityEngine.Vector3 rhs) {
        return lhs + rhs;
    }
    public override UnityEngine.Vector3 evaluate(UnityEngine.Vector3 startValue, UnityEngine.Vector3 endValue, float time) {
        return new UnityEngine.Vector3(Lerp(startValue.x, endValue.x, time), Lerp(startValue.y, endValue.y, time), Lerp(startValue.z, endValue.z, time));
    }
}

[UnityEngine.AddComponentMenu("Daikon Forge/Tweens/Vector4")]
public class dfTweenVector4 : dfTweenComponent<UnityEngine.Vector4> {
    public override UnityEngine.Vector4 offset(UnityEngine.Vector4 lhs, UnityEngine.Vector4 rhs) {
        return lhs + rhs;
    }
    public override UnityEngine.Vector4 evaluate(UnityEngine.Vector4 startValue, UnityEngine.Vector4 endValue, float time) {
        return new UnityEngine.Vector4(Lerp(startValue.x, endValue.x, time), Lerp(startValue.y, endValue.y, time), Lerp(startValue.z, endValue.z, time), Lerp(startValue.w, endValue.w, time));
    }
}
