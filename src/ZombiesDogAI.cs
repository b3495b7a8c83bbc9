/*
 * Drives a dog-type zombie that chases a target with a NavMeshAgent and plays legacy animation
 * clips chosen by zombieAttackType. Each frame it spends within stopping distance, it drains the
 * shared GamePlayButtonsHandler.playerHitValueCount. The static timeSlowTriger halves its speed
 * and dummyPlayerTriger switches its target to index 1; both are read every frame, and each change
 * is applied once through a matching private flag. When the shared health reaches zero, it runs
 * the death camera sequence and sets ZombiesAI.isMissionFailed 7 seconds later. Setting
 * isZombieDogDeath plays a death clip and destroys the object 3 seconds later.
 */
using UnityEngine;

public class ZombiesDogAI : MonoBehaviour
{

    /// <summary>
    /// Distance within which the dog turns, animates and attacks; out of range, only its
    /// destination is refreshed.
    /// </summary>
    public int zombiesDogsActivationDist = 100;
    /// <summary>
    /// Index 0 is the player and index 1 the decoy; only index 0 takes damage.
    /// </summary>
    public Transform[] playerForDist;  //Variable to hold our player	for distnace
    public Transform zombiesDogsForDist;  //Variable to hold our zombie for distnace
    /// <summary>
    /// Chooses the clips: 1 and 4 run fast, 2 runs and 3 walks; attacks use attack_01, except 4,
    /// which uses attack_04. Any other value plays no clip.
    /// </summary>
    public int zombieAttackType;
    public float attackDist = 3.0f;
    public float ZombieDoglocalSpeed = 2.0f;
    public bool isZombieDogDeath = false;
    /// <summary>
    /// Set once the death clip starts; it blocks both the chase and attack branches from then on.
    /// </summary>
    private bool dogDeathOccured = false;
    public bool isPlayerDeath = false;
    public static int playerIndex = 0;
    public GameObject fpsanim;
    public FadingBehaviour fadeIn;
    public GameObject BloodEffect;
    public GameObject[] zombiesActivate;
    public static bool checkDogAttack = false;
    /// <summary>
    /// Speed taken in Start; every chase frame resets ZombieDoglocalSpeed and nav.speed to it.
    /// </summary>
    private float tempLocalSpeed;
    private float tempLocalAnimSpeed;
    /// <summary>
    /// Static, so one setter affects every dog; non-zero means time slow, and exactly 1 selects the
    /// smaller damage.
    /// </summary>
    public static int timeSlowTriger = 0;
    public static int dummyPlayerTriger = 0;
    private bool dummyPlayerFollow = false;
    private bool slowZombieDone = false;
    private float startingTime;
    public NavMeshAgent nav;

    // Use this for initialization
    void Start()
    {
        isPlayerDeath = false;
        checkDogAttack = false;
        tempLocalSpeed = ZombieDoglocalSpeed;
        playerIndex = 0;
        nav.destination = playerForDist[playerIndex].position;
        nav.stoppingDistance = attackDist;
        nav.speed = ZombieDoglocalSpeed;
        startingTime = 0;
        dummyPlayerFollow = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Counts up to about 2 seconds; checkDogAttack is only set once this passes 1 second.
        if (startingTime < 2.0f)
        {
            startingTime += Time.deltaTime;
        }
        // slowZombieDone applies the halving once per slow period and the doubling once when it
        // ends; for example, 2.0 becomes 1.0 and then 2.0 again.
        if (timeSlowTriger != 0 && !slowZombieDone)
        {
            ZombieDoglocalSpeed = ZombieDoglocalSpeed / 2;
            slowZombieDone = true;
        }
        else if (timeSlowTriger == 0 && slowZombieDone)
        {
            ZombieDoglocalSpeed = ZombieDoglocalSpeed * 2;
            slowZombieDone = false;
        }
        if (dummyPlayerTriger != 0 && !dummyPlayerFollow)
        {
            playerIndex = 1;
            dummyPlayerFollow = true;
        }
        else if (dummyPlayerTriger == 0 && dummyPlayerFollow)
        {
            playerIndex = 0;
            dummyPlayerFollow = false;
        }
        if (Vector3.Distance(playerForDist[playerIndex].position, zombiesDogsForDist.position) <= zombiesDogsActivationDist)
        {
            if (nav.remainingDistance > nav.stoppingDistance && !dogDeathOccured)
            {
                ZombieDoglocalSpeed = tempLocalSpeed;
                nav.speed = tempLocalSpeed;
                // Slerp turns toward the target at a rate of 9 per second, and then pitch and roll
                // are zeroed so the dog only yaws.
                zombiesDogsForDist.rotation = Quaternion.Slerp(zombiesDogsForDist.rotation, Quaternion.LookRotation(playerForDist[playerIndex].position - zombiesDogsForDist.position), Time.deltaTime * 9f);
                zombiesDogsForDist.eulerAngles = new Vector3(0.0f, zombiesDogsForDist.eulerAngles.y, 0.0f);
                if (zombieAttackType == 1)
                {
                    animation.Play("run_fast", PlayMode.StopSameLayer);
                }
                if (zombieAttackType == 2)
                {
                    animation.Play("run", PlayMode.StopSameLayer);
                }
                if (zombieAttackType == 3)
                {
                    animation.Play("walk", PlayMode.StopSameLayer);
                }
                if (zombieAttackType == 4)
                {
                    animation.Play("run_fast", PlayMode.StopSameLayer);
                }
                checkDogAttack = false;
            }
            else if (nav.remainingDistance <= nav.stoppingDistance && !dogDeathOccured)
            {
                // Speed 0 holds the agent in place while it attacks.
                nav.speed = ZombieDoglocalSpeed = 0;
                zombiesDogsForDist.rotation = Quaternion.Slerp(zombiesDogsForDist.rotation, Quaternion.LookRotation(playerForDist[playerIndex].position - zombiesDogsForDist.position), Time.deltaTime * 9f);
                zombiesDogsForDist.eulerAngles = new Vector3(0.0f, zombiesDogsForDist.eulerAngles.y, 0.0f);
                // Health is drained on every frame in range. At 60 frames per second, 0.25 removes
                // 15 per second and 0.05 removes 3.
                if (playerIndex == 0 && !GamePlayButtonsHandler.isPause)
                {
                    if (timeSlowTriger == 1)
                    {
                        GamePlayButtonsHandler.playerHitValueCount -= 0.05f;
                    }
                    else
                    {
                        GamePlayButtonsHandler.playerHitValueCount -= 0.25f;
                    }
                }
                if (zombieAttackType == 1)
                {
                    animation.Play("attack_01", PlayMode.StopSameLayer);
                }
                if (zombieAttackType == 2)
                {
                    animation.Play("attack_01", PlayMode.StopSameLayer);
                }
                if (zombieAttackType == 3)
                {
                    animation.Play("attack_01", PlayMode.StopSameLayer);
                }
                if (zombieAttackType == 4)
                {
                    animation.Play("attack_04", PlayMode.StopSameLayer);
                }
                if (!isZombieDogDeath && !isPlayerDeath && playerIndex == 0 && startingTime > 1.0f)
                {
                    checkDogAttack = true;
                }
                else
                {
                    checkDogAttack = false;
                }
                // isPlayerDeath is set straight after, so this dog runs its death sequence only
                // once.
                if (!isPlayerDeath && GamePlayButtonsHandler.playerHitValueCount <= 0)
                {
                    playerdeath();
                    isPlayerDeath = true;
                }
                Vector3 v = zombiesDogsForDist.TransformDirection(0, 0, nav.speed);
                rigidbody.MovePosition(rigidbody.position + v * Time.deltaTime);
            }
        }

        // dogDeathOccured makes this block run once.
        if (isZombieDogDeath && !dogDeathOccured)
        {
            nav.speed = 0;
            if (zombieAttackType == 2)
            {
                animation.Play("death_05", PlayMode.StopSameLayer);
            }
            if (zombieAttackType == 1)
            {
                animation.Play("death_01", PlayMode.StopSameLayer);
            }
            if (zombieAttackType == 4)
            {
                animation.Play("death_01", PlayMode.StopSameLayer);
            }
            if (zombieAttackType == 3)
            {
                animation.Play("death_01", PlayMode.StopSameLayer);
            }
            dogDeathOccured = true;
            Destroy(gameObject, 3.0f);
        }
        nav.destination = playerForDist[playerIndex].position;
    }

    /// <summary>
    /// Detaches fpsanim, parents it to a new object that copies the main camera parent's position,
    /// rotation and parent, and starts its Animator. It also turns on the fade, blood and first two
    /// zombiesActivate objects, so Camera.main needs a parent and zombiesActivate needs at least
    /// two entries.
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
        GamePlayButtonsHandler.zombieKilledPlayer = true;
        Invoke("endFadeEffect", 7.0f);
    }
    /// <summary>
    /// Clears the death effects and reports the failure through the static flag shared with
    /// ZombiesAI.
    /// </summary>
    void endFadeEffect()
    {
        zombiesActivate[0].SetActive(false);
        zombiesActivate[1].SetActive(false);
        BloodEffect.SetActive(false);
        ZombiesAI.isMissionFailed = true;
        fadeIn.enabled = false;
    }
}
