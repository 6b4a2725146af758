/// <summary>
/// Makes the attached light pulse: intensity and range each move at one unit per second and reverse
/// once they leave their bands, roughly 4.9 to 5.2 and 1.48 to 1.6.
/// </summary>
[System.Serializable]
public class kerzenflacker : UnityEngine.MonoBehaviour {
    public float Intensity;
    public int Intensitydir;
    public float range;
    public int rangedir;
    public kerzenflacker() {
        Intensity = 5.2f;
        Intensitydir = 1;
        range = 1.48f;
        rangedir = 1;
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        if (Intensitydir == 1)
            Intensity -= 1f * UnityEngine.Time.deltaTime;
        if (Intensitydir == 0)
            Intensity += 1f * UnityEngine.Time.deltaTime;
        // Direction 1 falls and 0 rises; starting at 5.2, intensity needs about 0.3 s to pass
        // below 4.9 and turn.
        if (!(Intensity >= 4.9f))
            Intensitydir = 0;
        if (!(Intensity <= 5.2f))
            Intensitydir = 1;
        if (rangedir == 1)
            range -= 1f * UnityEngine.Time.deltaTime;
        if (rangedir == 0)
            range += 1f * UnityEngine.Time.deltaTime;
        if (!(range >= 1.48f))
            rangedir = 0;
        if (!(range <= 1.6f))
            rangedir = 1;
        light.intensity = Intensity;
        light.range = range;
    }
    public virtual void Main() {
    }
}
