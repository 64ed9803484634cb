/*
 * Loads every sound clip from Resources in Awake and gives most of them their own AudioSource on
 * this GameObject. All sources are held in static fields, so other scripts call the static Play
 * and Stop methods without a reference. Sounds on separate sources can overlap. The soundEffect,
 * cat, fix and elevator sources swap clips, so starting one of their sounds cuts off what that
 * source was playing. Awake must run before any static method is called, since every source is
 * null until then, and a second instance's Awake would replace all the static fields.
 */
using UnityEngine;


public class AudioScript : MonoBehaviour {

    /// <summary>
    /// Shared by the menu, door, flashlight, night-vision, tablet, keyboard, win, game-over and
    /// zoom sounds; each of those sets its clip just before playing.
    /// </summary>
    static AudioSource soundEffect;
    static AudioSource BGM;
    static AudioSource powerOut;
    static AudioSource clockBell;
    static AudioSource ghostKnock;
	static AudioSource elevator;
    static AudioSource fireAlarm;
    static AudioSource fireAlarmPress;
	static AudioSource cat;
    static AudioSource ghostMove;
    static AudioSource breakdown;
    static AudioSource fix;
    static AudioSource thunder;
    static AudioSource kayako;
    static AudioSource discover;
    static AudioSource screaming;
    static AudioSource manScreaming;
    static AudioSource hurt;
    static AudioSource ghostComing;
    static AudioSource hitSound;
    static AudioSource arriveSound;
    static AudioSource skeletonPain;
    static AudioSource spiderPain;
    static AudioSource topGhostLaugh;

    /// <summary>
    /// Each clip is loaded once in Awake; a path that does not resolve to an AudioClip leaves its
    /// field null because of the as cast.
    /// </summary>
    private static AudioClip clockBellClip;
    private static AudioClip tabletClip;
    private static AudioClip keyboardClip;
    private static AudioClip bgmClip;
    private static AudioClip zoomClip;
    private static AudioClip powerOutClip;
    private static AudioClip gameOverClip;
    private static AudioClip youWinClip;
    private static AudioClip infraredRayClip;
    private static AudioClip doorOpenClip;
    private static AudioClip doorCloseClip;
    private static AudioClip menuClip;
    private static AudioClip ghostMoveClip;
    private static AudioClip ghostKnockClip;
	private static AudioClip elevatorOpenClip;
	private static AudioClip elevatorCloseClip;
    private static AudioClip flashLightClip;
    private static AudioClip fireAlarmClip;
    private static AudioClip fireAlarmPressClip;
	private static AudioClip catClip;
	private static AudioClip catDieClip;
    private static AudioClip breakdownClip;
    private static AudioClip fixClip;
    private static AudioClip fixDoneClip;
    private static AudioClip thunder1Clip;
    private static AudioClip thunder2Clip;
    private static AudioClip kayakoClip;
    private static AudioClip discoverClip;
    private static AudioClip screamingClip;
    private static AudioClip manScreamingClip;
    private static AudioClip hurtClip;
    private static AudioClip ghostComingClip;
    private static AudioClip hitClip;
    private static AudioClip arriveClip;
    private static AudioClip skeletonPainClip;
    private static AudioClip spiderPainClip;
    private static AudioClip topGhostLaughClip;

    /// <summary>
    /// Runs in Awake rather than Start, so the sources exist before other scripts' Start methods in
    /// the loaded scene can call the static methods.
    /// </summary>
    void Awake()
    {
        clockBellClip = Resources.Load("Sounds/alarm") as AudioClip;
        tabletClip = Resources.Load("Sounds/tabletOn2") as AudioClip;
        keyboardClip = Resources.Load("Sounds/spacebarPress") as AudioClip;
        bgmClip = Resources.Load("Sounds/rain") as AudioClip;
        zoomClip = Resources.Load("Sounds/zoom") as AudioClip;
        powerOutClip = Resources.Load("Sounds/powerOut") as AudioClip;
        gameOverClip = Resources.Load("Sounds/gameover") as AudioClip;
        youWinClip = Resources.Load("Sounds/youwin") as AudioClip;
        infraredRayClip = Resources.Load("Sounds/nightVision") as AudioClip;
        doorOpenClip = Resources.Load("Sounds/doorstop1") as AudioClip;
        doorCloseClip = Resources.Load("Sounds/doorstop1") as AudioClip;
        menuClip = Resources.Load("Sounds/menu") as AudioClip;
        ghostMoveClip = Resources.Load("Sounds/footstep") as AudioClip;
        ghostKnockClip = Resources.Load("Sounds/doorKnock") as AudioClip;
        elevatorOpenClip = Resources.Load("Sounds/elev_open") as AudioClip;
        elevatorCloseClip = Resources.Load("Sounds/elev_close") as AudioClip;
        flashLightClip = Resources.Load("Sounds/lightOnOff") as AudioClip;
        fireAlarmClip = Resources.Load("Sounds/alarm3") as AudioClip;
        fireAlarmPressClip = Resources.Load("Sounds/alarmPress") as AudioClip;
        catClip = Resources.Load("Sounds/breathing") as AudioClip;
        catDieClip = Resources.Load("Sounds/disappear") as AudioClip;
        breakdownClip = Resources.Load("Sounds/spark") as AudioClip;
        fixClip = Resources.Load("Sounds/reset1") as AudioClip;
        fixDoneClip = Resources.Load("Sounds/fixDone") as AudioClip;
        thunder1Clip = Resources.Load("Sounds/thunder1") as AudioClip;
        thunder2Clip = Resources.Load("Sounds/thunder2") as AudioClip;
        kayakoClip = Resources.Load("Sounds/kayako") as AudioClip;
        discoverClip = Resources.Load("Sounds/surprise") as AudioClip;
        screamingClip = Resources.Load("Sounds/screaming") as AudioClip;
        manScreamingClip = Resources.Load("Sounds/manScream") as AudioClip;
        hurtClip = Resources.Load("Sounds/hurt1") as AudioClip;
        ghostComingClip = Resources.Load("Sounds/spiderAttack") as AudioClip;
        hitClip = Resources.Load("Sounds/hit") as AudioClip;
        arriveClip = Resources.Load("Sounds/zombieArrive") as AudioClip;
        skeletonPainClip = Resources.Load("Sounds/ghostPain1") as AudioClip;
        spiderPainClip = Resources.Load("Sounds/ghostPain2") as AudioClip;
        topGhostLaughClip = Resources.Load("Sounds/topGhostLaugh") as AudioClip;

        // Each AddComponent adds a separate AudioSource. playOnAwake is turned off on every one,
        // so none sounds until it is called.
        soundEffect = gameObject.AddComponent<AudioSource>();
        soundEffect.playOnAwake = false;
        soundEffect.loop = false;

        // The rain background starts at once and loops for the life of this object.
        BGM = gameObject.AddComponent<AudioSource>();
        BGM.playOnAwake = false;
        BGM.loop = true;
        BGM.clip = bgmClip;
        BGM.Play();

        powerOut = gameObject.AddComponent<AudioSource>();
        powerOut.playOnAwake = false;
        powerOut.loop = false;
        powerOut.clip = powerOutClip;

        clockBell = gameObject.AddComponent<AudioSource>();
        clockBell.playOnAwake = false;
        clockBell.loop = false;
        clockBell.clip = clockBellClip;

        ghostKnock = gameObject.AddComponent<AudioSource>();
        ghostKnock.playOnAwake = false;
        ghostKnock.loop = false;
        ghostKnock.clip = ghostKnockClip;

		// No clip is set here; ElevatorOpen and ElevatorClose assign one on each call.
		elevator = gameObject.AddComponent<AudioSource>();
		elevator.loop = false;
		elevator.playOnAwake = false;

        // Loops until FireAlarmOff stops it.
        fireAlarm = gameObject.AddComponent<AudioSource>();
        fireAlarm.loop = true;
        fireAlarm.playOnAwake = false;
        fireAlarm.clip = fireAlarmClip;

        fireAlarmPress = gameObject.AddComponent<AudioSource>();
        fireAlarmPress.loop = false;
        fireAlarmPress.playOnAwake = false;
        fireAlarmPress.clip = fireAlarmPressClip;

		// Starts with the breathing loop; CatDie switches this same source to a one-shot clip.
		cat = gameObject.AddComponent<AudioSource>();
		cat.loop = true;
		cat.playOnAwake = false;
		cat.clip = catClip;
        
        ghostMove = gameObject.AddComponent<AudioSource>();
        ghostMove.loop = false;
        ghostMove.playOnAwake = false;
        ghostMove.clip = ghostMoveClip;

        breakdown = gameObject.AddComponent<AudioSource>();
        breakdown.loop = false;
        breakdown.playOnAwake = false;
        breakdown.clip = breakdownClip;

        // Starts as a loop; FixDone later changes both the clip and the loop flag on this source.
        fix = gameObject.AddComponent<AudioSource>();
        fix.loop = true;
        fix.playOnAwake = false;
        fix.clip = fixClip;

        thunder = gameObject.AddComponent<AudioSource>();
        thunder.loop = false;
        thunder.playOnAwake = false;
        // The starting clip sets PlayThunder's alternation, so the first call plays thunder2.
        thunder.clip = thunder1Clip;

        kayako = gameObject.AddComponent<AudioSource>();
        kayako.loop = false;
        kayako.playOnAwake = false;
        kayako.clip = kayakoClip;

        discover = gameObject.AddComponent<AudioSource>();
        discover.loop = false;
        discover.playOnAwake = false;
        discover.clip = discoverClip;

        screaming = gameObject.AddComponent<AudioSource>();
        screaming.loop = false;
        screaming.playOnAwake = false;
        screaming.clip = screamingClip;

        manScreaming = gameObject.AddComponent<AudioSource>();
        manScreaming.loop = false;
        manScreaming.playOnAwake = false;
        manScreaming.clip = manScreamingClip;

        hurt = gameObject.AddComponent<AudioSource>();
        hurt.loop = false;
        hurt.playOnAwake = false;
        hurt.clip = hurtClip;

        ghostComing = gameObject.AddComponent<AudioSource>();
        ghostComing.loop = false;
        ghostComing.playOnAwake = false;
        ghostComing.clip = ghostComingClip;

        hitSound = gameObject.AddComponent<AudioSource>();
        hitSound.loop = false;
        hitSound.playOnAwake = false;
        hitSound.clip = hitClip;

        arriveSound = gameObject.AddComponent<AudioSource>();
        arriveSound.loop = false;
        arriveSound.playOnAwake = false;
        arriveSound.clip = arriveClip;

        skeletonPain = gameObject.AddComponent<AudioSource>();
        skeletonPain.loop = false;
        skeletonPain.playOnAwake = false;
        skeletonPain.clip = skeletonPainClip;

        spiderPain = gameObject.AddComponent<AudioSource>();
        spiderPain.loop = false;
        spiderPain.playOnAwake = false;
        spiderPain.clip = spiderPainClip;

        // Loops until StopTopGhostLaugh is called.
        topGhostLaugh = gameObject.AddComponent<AudioSource>();
        topGhostLaugh.loop = true;
        topGhostLaugh.playOnAwake = false;
        topGhostLaugh.clip = topGhostLaughClip;

    }
    public static void PlayTopGhostLaugh()
    {
        topGhostLaugh.Play();
    }
    public static void StopTopGhostLaugh()
    {
        topGhostLaugh.Stop();
    }
    public static void PlaySkeletonPain()
    {
        skeletonPain.Play();
    }
    public static void PlaySpiderPain()
    {
        spiderPain.Play();
    }
    public static void PlayArrive()
    {
        arriveSound.Play();
    }
    public static void PlayHitSound()
    {
        hitSound.Play();
    }
    public static void StopHitSound()
    {
        hitSound.Stop();
    }
    public static void PlayGhostComing()
    {
        ghostComing.Play();
    }
    public static void StopGhostComing()
    {
        ghostComing.Stop();
    }
    /// <summary>
    /// Values 1 to 3 select hurt1, hurt2 or hurt3, reloading from Resources on each call. Any other
    /// value keeps the current clip but still reassigns it to the source.
    /// </summary>
    public static void SetHurtStep(int i)
    {
        if (i == 1)
        {
            hurtClip = Resources.Load("Sounds/hurt1") as AudioClip;
        }
        else if (i == 2)
        {
            hurtClip = Resources.Load("Sounds/hurt2") as AudioClip;
        }
        else if (i == 3)
        {
            hurtClip = Resources.Load("Sounds/hurt3") as AudioClip;
        }
        hurt.clip = hurtClip;
    }
    public static void PlayHurt()
    {
        hurt.Play();
    }
    public static void PlayManScream()
    {
        manScreaming.Play();
    }
    public static void PlayScreaming()
    {
        screaming.Play();
    }
    public static void PlayDiscover()
    {
        discover.Play();
    }
    public static void PlayKayako()
    {
        kayako.Play();
    }
    public static void StopKayako()
    {
        kayako.Stop();
    }
    /// <summary>
    /// Alternates the two clips on every call: a run of calls plays thunder2, thunder1, thunder2
    /// and so on.
    /// </summary>
    public static void PlayThunder()
    {
        if (thunder.clip == thunder1Clip)
        {
            thunder.clip = thunder2Clip;
        }
        else
        {
            thunder.clip = thunder1Clip;
        }
        thunder.Play();
    }
    /// <summary>
    /// Clearing loop before playing makes each press sound exactly once.
    /// </summary>
    public static void FireAlarmPress()
    {
        fireAlarmPress.loop = false;
        fireAlarmPress.Play();
    }
    /// <summary>
    /// Restores the looping repair clip, because FixDone leaves this source on the one-shot
    /// completion clip with loop off.
    /// </summary>
    public static void FixStart()
    {
        fix.loop = true;
        fix.clip = fixClip;
        fix.Play();
    }
    /// <summary>
    /// Stops the repair loop, then plays the completion clip once on the same source.
    /// </summary>
    public static void FixDone()
    {
        fix.Stop();
        fix.loop = false;
        fix.clip = fixDoneClip;
        fix.Play();
    }
    public static void Breakdown()
    {
        breakdown.Play();
    }
	/// <summary>
	/// Uses the breathing source, so the death sound replaces the breathing loop rather than
	/// overlapping it.
	/// </summary>
	public static void CatDie()
	{
		cat.loop = false;
		cat.clip = catDieClip;
		cat.Play();
	}
	/// <summary>
	/// Puts back the looping breathing clip that CatDie replaced.
	/// </summary>
	public static void CatPlay()
	{
		cat.loop = true;
		cat.clip = catClip;
		cat.Play();
	}
	public static void CatStop()
	{
		cat.Stop();
	}
    public static void FireAlarmOn()
    {
        fireAlarm.Play();
    }
    public static void FireAlarmOff()
    {
        fireAlarm.Stop();
    }
    /// <summary>
    /// Replaces whatever soundEffect was playing, including the zoom loop.
    /// </summary>
    public static void FlashLight()
    {
        soundEffect.clip = flashLightClip;
        soundEffect.Play();
    }
	/// <summary>
	/// Open and close share one source, so a close cuts off an open that is still playing.
	/// </summary>
	public static void ElevatorOpen()
	{
		elevator.clip = elevatorOpenClip;
		elevator.Play();
	}
	public static void ElevatorClose()
	{
		elevator.clip = elevatorCloseClip;
		elevator.Play();
	}
    
    public static void GhostKnock()
    {
        ghostKnock.Play();
    }
    public static void GhostMoveTime()
    {
        ghostMove.Play();
    }

    public static void MenuOpen()
    {
        soundEffect.clip = menuClip;
        soundEffect.Play();
    }
    public static void DoorOpen()
    {
        soundEffect.clip = doorOpenClip;
        soundEffect.Play();
    }
    public static void DoorClose()
    {
        soundEffect.clip = doorCloseClip;
        soundEffect.Play();
    }
    public static void InfraredRay()
    {
        soundEffect.clip = infraredRayClip;
        soundEffect.Play();
    }
    public static void SingYouWin()
    {
        soundEffect.clip = youWinClip;
        soundEffect.Play();
    }
    public static void SingGameOver()
    {
		soundEffect.clip = gameOverClip;
        soundEffect.Play();
    }
    public static void PowerOut()
    {
        powerOut.Play();
    }
    public static void ClockBell()
    {
        clockBell.Play();
    }
    public static void TabletWatch()
    {
        soundEffect.clip = tabletClip;
        soundEffect.Play();
    }
    public static void KeyboardPress()
    {
        soundEffect.clip = keyboardClip;
        soundEffect.Play();
    }
    
    /// <summary>
    /// Puts the shared soundEffect source into loop mode. Until CCTVZoomOff clears it, any other
    /// sound played through soundEffect also loops, and any such sound stops the zoom.
    /// </summary>
    public static void CCTVZoom()
    {
        soundEffect.loop = true;
        soundEffect.clip = zoomClip;
        soundEffect.Play();
    }
    /// <summary>
    /// Clearing loop here returns soundEffect to one-shot playback for the other sounds that share
    /// it.
    /// </summary>
    public static void CCTVZoomOff()
    {
        soundEffect.loop = false;
        soundEffect.Stop();
    }
}
