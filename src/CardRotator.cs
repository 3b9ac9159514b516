/// <summary>
/// Times one card flip about the Y axis, starting at start_time (which may lie in the future) and
/// lasting duration_time seconds. getY sweeps from 0 to 180 for FACE_FORWARD and from 180 to 360
/// for FACE_BACK, then holds the end angle once expired. The sound flag and isWithinSoundThreshold
/// let a caller play a flip sound once, near the end.
/// </summary>
public class CardRotator {
    private const float SOUND_PLAY_THRESHOLD = 0.05f;
    public const int FACE_BACK = 0;
    public const int FACE_FORWARD = 1;

    private int target_orientation;
    private float start_time;
    private float end_time;
    private float duration_time;
    private bool sound_played;

    public CardRotator(int target_orientation, float start_time, float duration_time) {
        this.target_orientation = target_orientation;
        this.start_time = start_time;
        this.duration_time = duration_time;
        this.end_time = start_time + duration_time;
    }

    public float getY() {
        if (target_orientation == FACE_BACK) {
            float y = 360.0f;
            if (isExpired()) {
                return y;
            }
            //since face back is opposite angle, we add 180 to the original angle
            float time_percentage = (UnityEngine.Time.time - start_time) / duration_time;
            // Example: start 2.0, duration 0.5 and time 2.25 give a fraction of 0.5, so y is 270
            // here and 90 for FACE_FORWARD. getY does not check hasStarted, so before start_time
            // the fraction is negative.
            y = 180 + (time_percentage * 180.0f);
            return y;
        }
        else { //target is FACE_FORWARD
            float y = 180;
            if (isExpired()) {
                return y;
            }
            float time_percentage = (UnityEngine.Time.time - start_time) / duration_time;
            y = time_percentage * 180.0f;
            return y;
        }
    }

    public bool isExpired() {
        return UnityEngine.Time.time > end_time;
    }

    public bool hasStarted() {
        return UnityEngine.Time.time > start_time;
    }

    public void setSoundPlayed(bool played) {
        sound_played = played;
    }

    public bool soundHasPlayed() {
        return sound_played;
    }

    public int getTargetOrientation() {
        return target_orientation;
    }

    public bool isWithinSoundThreshold() {
        // This is also true once end_time has passed, since the difference then goes negative.
        return end_time - UnityEngine.Time.time < SOUND_PLAY_THRESHOLD;
    }
}
