/*
 * Handles a zombie once it has died. Start runs once to freeze its body, stop its movement, and
 * award points, cash and kill totals. Update then runs every frame to blend animator parameters
 * toward death and schedule the model's removal. Static counters accumulate across every instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class zombieDeath : MonoBehaviour
{    
    public GameObject ZombieModel;
    public static int counterzombiedeath;
    public static int NumOfZombiesKilled;
    public bool crawlZombieType;
    public bool zombieHeadshot;
    public bool isMegaZombie;

    
    private void Start()
    {
        ZombieModel.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        ZombieModel.gameObject.GetComponent<ZombiesAI>().nav.speed = 0;
        // The headshot and mega flags pick the reward; for example, a mega headshot adds 25 to
        // counterzombiedeath but only 20 cash, while a plain kill adds 10 to each.
        if(zombieHeadshot && !isMegaZombie){
            counterzombiedeath = counterzombiedeath + 15;
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 15);
        }
        else if(zombieHeadshot && isMegaZombie){
            counterzombiedeath = counterzombiedeath + 25;
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 20);
        }
        else if(isMegaZombie){
            counterzombiedeath = counterzombiedeath + 20;
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 20);
        }
        else{
            counterzombiedeath = counterzombiedeath + 10;
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 10);
        }
        NumOfZombiesKilled = NumOfZombiesKilled + 1;
        // The profile's lifetime totals.
        PlayerPrefs.SetInt("TotalZombiesKill", PlayerPrefs.GetInt("TotalZombiesKill") + 1);
        if(zombieHeadshot){
            PlayerPrefs.SetInt("TotalHeadshots", PlayerPrefs.GetInt("TotalHeadshots") + 1);
        }
        // Clears the static ZombiesAI.checkattack, which is shared by all instances rather than
        // held per zombie.
        ZombiesAI.checkattack = false;
    }
    // Update is called once per frame
    void Update()
    {
        ZombieModel.gameObject.GetComponent<Animator>().SetFloat("isWalk",0,0,Time.deltaTime);
        ZombieModel.gameObject.GetComponent<Animator>().SetFloat("isAttack",0,0,Time.deltaTime);
        // When timeSlowTriger is nonzero, the animator speed is copied from the zombie's enemytype
        // value; otherwise it is fixed at 1.5.
        if(ZombiesAI.timeSlowTriger != 0){
            ZombieModel.gameObject.GetComponent<ZombiesAI>().anim.speed = ZombieModel.gameObject.GetComponent<ZombiesAI>().enemytype;
        }
        else{
            ZombieModel.gameObject.GetComponent<ZombiesAI>().anim.speed = 1.5f;
        }
        if(crawlZombieType != true){
            ZombieModel.gameObject.GetComponent<Animator>().SetFloat("isDeath",0.2f,0.2f,Time.deltaTime);
            // Removal waits 3 seconds normally and 6 seconds when timeSlowTriger is nonzero.
            if (ZombiesAI.timeSlowTriger == 0)
            {
                Destroy(ZombieModel, 3f);           
            }
            else
            {
                Destroy(ZombieModel, 6f);
            }
        }else{
            // A crawler that was not attacked skips the death animation: its animator is disabled
            // and it is removed after 1.5 seconds instead of 3 or 6.
            if(ZombieModel.gameObject.GetComponent<ZombiesAI>().isAttacked == false){
                ZombieModel.gameObject.GetComponent<Animator>().enabled = false;
                ZombieModel.gameObject.GetComponent<ZombiesAI>().enemytype = 0;
                Destroy(ZombieModel, 1.5f);
            }else{
                ZombieModel.gameObject.GetComponent<Animator>().SetFloat("isDeath",0.2f,0.2f,Time.deltaTime);
                if (ZombiesAI.timeSlowTriger == 0)
                {
                    Destroy(ZombieModel, 3f);           
                }
                else
                {
                    Destroy(ZombieModel, 6f);
                }
            }
        }
        
        // Halts the agent each frame, on top of the zero speed set in Start.
        ZombieModel.gameObject.GetComponent<NavMeshAgent>().Stop();
    }
}
