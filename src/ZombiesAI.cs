/*
 * Controls a humanoid zombie. It chases a target with a NavMeshAgent and blends the walk and
 * attack animator floats. While the zombie is within stopping distance, it drains either the
 * shared player health GamePlayButtonsHandler.playerHitValueCount or, when defending an
 * angelStatue friend, that statue's x scale. Static flags shared by all zombies (checkattack,
 * checkattackFriend, playerIndex, timeSlowTriger, dummyPlayerTriger, isPlayerDeathOccured,
 * FrndDeath, isMissionFailed) carry state between instances and other scripts, and each Start
 * resets them. Damage only begins after the delay scheduled through isAttackingFalse and after 1
 * second of startingTime. When health reaches zero, playerdeath swaps the camera rig and shows
 * fade and blood effects, and endFadeEffect clears them 7 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class ZombiesAI : MonoBehaviour
{

    [HideInInspector]
    public Animator anim;			//Variable to hold our Animator component
    /// <summary>
    /// Distance within which the zombie turns, animates and attacks; beyond it only the nav
    /// destination is refreshed.
    /// </summary>
    public int zombiesActivationDist = 100;
    /// <summary>
    /// Index 0 is the player and index 1 the decoy; player feeds the nav destination, while
    /// playerForDist feeds the distance test and facing.
    /// </summary>
    public Transform[] player;  //Variable to hold our player	
    public Transform[] playerForDist;  //Variable to hold our player	for distnace
    public Transform zombiesForDist;  //Variable to hold our zombie for distnace

    public GameObject zombieModel;
    public float attackDist = 5.0f;		//The distance that the enemy will attempt to get within
    public bool hitZombie = false;
    public bool isPlayerDeath = false;
    /// <summary>
    /// Shared by every zombie: set once an attack may deal damage, and cleared by Start, by pausing
    /// and by switching to the decoy.
    /// </summary>
    public static bool checkattack = false;
    public static bool checkattackFriend = false;
    /// <summary>
    /// Start overwrites this with 4 for a mega zombie and 2 otherwise, so the inspector value is
    /// replaced.
    /// </summary>
    public int zombieHealthCounter = 2;
    /// <summary>
    /// Used as the animator speed; it is halved when time slow starts and doubled when it ends.
    /// </summary>
    public float enemytype = 1;
    public AudioClip zombiesound;
    private CapsuleCollider capsuleCollider;
    public bool isCrawler = false;
    public bool isZombieHit = false;
    public GameObject fpsanim;
    public GameObject[] zombiesActivate;
    public FadingBehaviour fadeIn;
    public static bool isMissionFailed = false;
    public GameObject[] AllZombies;
    public GameObject BloodEffect;
    private float attackTime = 0.0f;
    public float localSpeed = 5.0f;
    public bool zombiesoundchk = true;
    public bool isAttacked = false;
    public bool checkheadshot = true;
    public bool isDeathZombie = false;
    public Slider playerHealthSlider;
    public bool MaleZombie = false;
    public bool FemaleZombie = false;
    /// <summary>
    /// Static target index for all zombies: 0 is the player and 1 the decoy; damage and the jerk
    /// only apply at 0.
    /// </summary>
    public static int playerIndex = 0;
    public static bool isPlayerDeathOccured = false;
    private bool isZombieAttackSnd = true;
    public AudioClip ZombiesAttackSnd;
    private bool isPlayerJerk = true;
    public bool isMegaZombie = false;
    public AudioClip painPlayer;
    private bool isPainPlayer = false;
    /// <summary>
    /// Static; a non-zero value means time slow is on, and exactly 1 selects the smaller damage
    /// amounts.
    /// </summary>
    public static int timeSlowTriger = 0;
    public static int dummyPlayerTriger = 0;
    private bool dummyPlayerFollow = false;
    private bool slowZombieDone = false;
    private float tempLocalSpeed;
    private float tempAnimSpeed;
    /// <summary>
    /// While this is true, reaching the target only schedules isAttackingFalse, so damage starts
    /// 0.8 seconds later, or 2 seconds under time slow.
    /// </summary>
    private bool isattacking = true;
    private bool flag = false;
    public NavMeshAgent nav;
    /// <summary>
    /// Seconds since Start or since leaving the decoy, counted up to about 2; attacks need more
    /// than 1.
    /// </summary>
    private float startingTime;
    /// <summary>
    /// When set, attacks raise checkattackFriend instead of checkattack, and an angelStatue friend
    /// loses scale instead of the player losing health.
    /// </summary>
    public Transform FriendStatue;
    public static bool FrndDeath = false;
    // Use this for initialization

    void Start()
    {
        // Resets the shared static state, so a new scene does not inherit values from the last
        // one; every zombie's Start repeats this.
        checkattack = false;
        checkattackFriend = false;
        FrndDeath = false;
        playerIndex = 0;
        isPlayerDeathOccured = false;
        isMissionFailed = false;

        if (isMegaZombie)
        {
            zombieHealthCounter = 4;
        }
        else
        {
            zombieHealthCounter = 2;
        }
        isPlayerDeath = false;
        anim = transform.GetComponent<Animator>();
        capsuleCollider = GetComponent<CapsuleCollider>();
        attackTime = 0;
        isDeathZombie = false;
        tempLocalSpeed = localSpeed;
        anim.speed = tempAnimSpeed = enemytype;
        // The agent stops attackDist short of the target, and the same stoppingDistance decides
        // between the chase and attack states below.
        nav.destination = player[playerIndex].position;
        nav.stoppingDistance = attackDist;
        nav.speed = localSpeed;
        startingTime = 0;
        dummyPlayerFollow = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (startingTime < 2.0f)
        {
            startingTime += Time.deltaTime;
        }
        // slowZombieDone makes the halving happen once per slow period and the doubling once when
        // it ends; for example, a localSpeed of 5 becomes 2.5 and then 5 again.
        if (timeSlowTriger != 0 && !slowZombieDone)
        {
            localSpeed = localSpeed / 2;
            enemytype = enemytype / 2;
            slowZombieDone = true;
        }
        else if (timeSlowTriger == 0 && slowZombieDone)
        {
            localSpeed = localSpeed * 2;
            enemytype = enemytype * 2;
            slowZombieDone = false;
        }
        // Going to the decoy clears the attack flags and lets the agent close to 1.5. Coming back
        // restores attackDist and restarts the 1-second wait through startingTime.
        if (dummyPlayerTriger != 0 && !dummyPlayerFollow)
        {
            playerIndex = 1;
            dummyPlayerFollow = true;
            checkattack = false;
            checkattackFriend = false;
            nav.stoppingDistance = 1.5f;
        }
        else if (dummyPlayerTriger == 0 && dummyPlayerFollow)
        {
            playerIndex = 0;
            dummyPlayerFollow = false;
            nav.stoppingDistance = attackDist;
            startingTime = 0;
        }
        if (GamePlayButtonsHandler.isPause)
        {
            checkattack = false;
            checkattackFriend = false;
        }
        if (!isPlayerDeath && GamePlayButtonsHandler.playerHitValueCount <= 0)
        {
            zombieModel.GetComponent<AudioSource>().enabled = false;
        }
        if (Vector3.Distance(playerForDist[playerIndex].position, zombiesForDist.position) <= zombiesActivationDist && !isPlayerDeathOccured)
        {
            // Chase state: turn toward the target, keep yaw only, unfreeze the rigidbody, and
            // blend isWalk in and isAttack out.
            if (nav.remainingDistance > nav.stoppingDistance)
            {
                zombiesForDist.rotation = Quaternion.Slerp(zombiesForDist.rotation, Quaternion.LookRotation(playerForDist[playerIndex].position - zombiesForDist.position), Time.deltaTime * 9f);
                zombiesForDist.eulerAngles = new Vector3(0.0f, zombiesForDist.eulerAngles.y, 0.0f);
                nav.speed = localSpeed;
                anim.speed = enemytype;
                rigidbody.constraints = RigidbodyConstraints.None;
                anim.SetFloat("isAttack", 0.0f, 0.0f, Time.deltaTime);
                anim.SetFloat("isWalk", 0.2f, 0.2f, Time.deltaTime);
                // The growl plays only once, because zombieattacksound clears zombiesoundchk.
                if (zombiesoundchk)
                {
                    Invoke("zombieattacksound", 0.0f);
                }
                // Crawlers lie along z (direction 2) and others stand along y (direction 1); the
                // attack state always uses y.
                if (isCrawler)
                {
                    capsuleCollider.direction = 2;
                }
                else
                {
                    capsuleCollider.direction = 1;
                }
                isAttacked = false;
            }
            if (nav.remainingDistance <= nav.stoppingDistance)
            {
                zombiesForDist.rotation = Quaternion.Slerp(zombiesForDist.rotation, Quaternion.LookRotation(playerForDist[playerIndex].position - zombiesForDist.position), Time.deltaTime * 9f);
                zombiesForDist.eulerAngles = new Vector3(0.0f, zombiesForDist.eulerAngles.y, 0.0f);
                nav.speed = 0;
                // FreezeAll keeps the body from being pushed while it stands and attacks.
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                anim.SetFloat("isWalk", 0.0f, 0.0f, Time.deltaTime);
                anim.SetFloat("isAttack", 0.2f, 0.2f, Time.deltaTime);
                // Under time slow the animator keeps the halved enemytype speed; otherwise attacks
                // play at 1.5.
                if (timeSlowTriger != 0)
                {
                    anim.speed = enemytype;
                }
                else
                {
                    anim.speed = 1.5f;
                }
                // The attack sound plays once per approach; only pausing sets isZombieAttackSnd
                // back to true.
                if (isZombieAttackSnd)
                {
                    if (MyAudioSettings.soundEffects == 1 && !isPlayerDeathOccured)
                    {
                        audio.enabled = true;
                        audio.PlayOneShot(ZombiesAttackSnd, 1.0f);
                    }
                    isZombieAttackSnd = false;
                }

                capsuleCollider.direction = 1;
                // On the first frames in range this only schedules isAttackingFalse; once that has
                // fired, it sets the shared flag for the friend or for the player.
                if (!isDeathZombie && !GamePlayButtonsHandler.isPause && playerIndex == 0 && startingTime > 1.0f)
                {
                    if (isattacking)
                    {
                        if (timeSlowTriger != 0)
                        {
                            Invoke("isAttackingFalse", 2.0f);
                        }
                        else
                        {
                            Invoke("isAttackingFalse", 0.8f);
                        }
                    }
                    else if (FriendStatue != null)
                    {
                        checkattackFriend = true;
                    }
                    else
                    {
                        checkattack = true;
                    }
                }
                isAttacked = true;
                // Damage is applied every frame while either shared flag is set, and any zombie
                // may have set it. A timeSlowTriger of exactly 1 uses 0.05 health or 0.001 statue
                // scale; other values use 0.25 or 0.005. For example, at 60 frames per second,
                // 0.25 removes 15 health per second.
                if ((playerIndex == 0) &&
                        !GamePlayButtonsHandler.isPause)
                {
                    if ((checkattack) || (checkattackFriend))
                    {
                        if (timeSlowTriger == 1)
                        {
                            if (FriendStatue != null)
                            {
                                // A friend named angelStatue is worn down through its x scale
                                // instead; any other friend name still drains the player's health.
                                if (FriendStatue.name != "angelStatue")
                                {
                                    if (!isDeathZombie)
                                    {
                                        GamePlayButtonsHandler.playerHitValueCount -= 0.05f;
                                    }
                                }
                                else {
                                    // Starting from an x scale of 1, losing 0.001 per frame takes
                                    // 1000 frames to reach zero; FrndDeath then makes the
                                    // friend-death signal fire only once.
                                    if (FriendStatue.transform.localScale.x > 0)
                                    {
                                        if (!isDeathZombie)
                                        {
                                            FriendStatue.transform.localScale -= new Vector3(0.001f, 0f, 0f);
                                        }
                                    }
                                    else if (!FrndDeath) {
                                        GamePlayButtonsHandler.zombieKilledPlayer = true;
                                        FrndDeath = true;
                                    }
                                }
                            }
                            else {
                                if (!isDeathZombie)
                                {
                                    GamePlayButtonsHandler.playerHitValueCount -= 0.05f;
                                }
                            }
                        }
                        else
                        {
                            if (FriendStatue != null)
                            {
                                // Same rules as the time-slow branch, with five times the amounts.
                                if (FriendStatue.name != "angelStatue")
                                {
                                    if (!isDeathZombie)
                                    {
                                        GamePlayButtonsHandler.playerHitValueCount -= 0.25f;
                                    }
                                }
                                else {
                                    if (FriendStatue.transform.localScale.x > 0)
                                    {
                                        if (!isDeathZombie)
                                        {
                                            FriendStatue.transform.localScale -= new Vector3(0.005f, 0f, 0f);
                                        }
                                    }
                                    else if (!FrndDeath) {
                                        GamePlayButtonsHandler.zombieKilledPlayer = true;
                                        FrndDeath = true;
                                    }
                                }
                            }
                            else {
                                if (!isDeathZombie)
                                {
                                    GamePlayButtonsHandler.playerHitValueCount -= 0.25f;
                                }
                            }
                        }
                    }
                }

                // isPlayerDeathOccured, set right after, fails the in-range test for every zombie
                // from then on, so this branch does not start the death sequence again.
                if (!isPlayerDeath && GamePlayButtonsHandler.playerHitValueCount <= 0)
                {
                    playerdeath();
                    isPlayerDeathOccured = true;
                }
                // Applies the 5-point hit once; playerJerk then re-arms isPlayerJerk after 1.5
                // seconds, or 2 under time slow.
                if (isPlayerJerk && playerIndex == 0 && startingTime > 1.0f && !GamePlayButtonsHandler.isPause && checkattack)
                {
                    playerJerk();
                    if (MyAudioSettings.soundEffects == 1)
                    {
                        audio.PlayOneShot(painPlayer, 1.0f);
                    }
                    isPlayerJerk = false;
                }
            }
        }
        // Pausing mutes this zombie and re-arms its attack sound for after resume.
        if (GamePlayButtonsHandler.isPause)
        {
            GetComponent<AudioSource>().enabled = false;
            isZombieAttackSnd = true;
        }
        // The destination is refreshed every frame, even out of range, so the agent keeps pathing
        // toward the current target.
        nav.destination = player[playerIndex].position;
    }
    /// <summary>
    /// Leaves isattacking true once the zombie is dead, so a dead zombie does not raise the attack
    /// flags.
    /// </summary>
    void isAttackingFalse()
    {
        if (!isDeathZombie)
        {
            isattacking = false;
        }
    }
    /// <summary>
    /// Looks up the object tagged Player on each call, which must carry an FPSPlayer.
    /// </summary>
    void playerJerk()
    {
        FPSPlayer pf = GameObject.FindWithTag("Player").GetComponent<FPSPlayer>();
        pf.ApplyDamage(5f);
        if (isPlayerJerk)
        {
            if (timeSlowTriger != 0)
            {
                Invoke("playerjerknext", 2.0f);

            }
            else
            {
                Invoke("playerjerknext", 1.5f);
            }
        }
    }
    void playerjerknext()
    {
        isPlayerJerk = true;
    }
    /// <summary>
    /// Moves fpsanim under a new Camera Parent that copies the main camera parent's position,
    /// rotation and parent, then starts its Animator. This needs Camera.main to have a parent and
    /// zombiesActivate to hold at least two entries.
    /// </summary>
    void playerdeath()
    {
        GameObject oldCameraParent = Camera.main.transform.parent.gameObject;
        GameObject newObj = new GameObject("Camera Parent");
        fpsanim.transform.parent = null;
        newObj.transform.position = oldCameraParent.transform.position;
        newObj.transform.rotation = oldCameraParent.transform.rotation;
        newObj.transform.parent = oldCameraParent.transform.parent;
        fpsanim.transform.parent = newObj.transform;
        fpsanim.GetComponent<Animator>().enabled = true;
        zombiesActivate[0].SetActive(true);
        zombiesActivate[1].SetActive(true);
        fadeIn.enabled = true;
        BloodEffect.SetActive(true);
        checkattack = false;
        GamePlayButtonsHandler.zombieKilledPlayer = true;
        Invoke("endFadeEffect", 7.0f);
    }
    void zombieResumeafterHit()
    {
        isZombieHit = false;
    }
    /// <summary>
    /// Plays at volume 0.3 only when sound effects are on, but clears zombiesoundchk either way, so
    /// it is tried only once.
    /// </summary>
    void zombieattacksound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            audio.PlayOneShot(zombiesound, 0.3f);
        }
        zombiesoundchk = false;
    }
    void missionFailedDialog()
    {
        BloodEffect.SetActive(false);
        isMissionFailed = true;
    }
    void endFadeEffect()
    {
        zombiesActivate[0].SetActive(false);
        zombiesActivate[1].SetActive(false);
        BloodEffect.SetActive(false);
        fadeIn.enabled = false;
    }
}
