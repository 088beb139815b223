/*
 * Gives the object a random initial turn between zero and one full speed, then spins it by speed
 * degrees per second; in some level modes Start deactivates the parent instead.
 */
using UnityEngine;
using System;

[Serializable]
public class Rotate : MonoBehaviour
{
    public Vector3 speed;
    // Use this for initialization
    public override void Start()
    {
        transform.Rotate(speed*UnityEngine.Random.Range(0f, 1.0f));
        if(gameObject.name=="FreezeAll" || gameObject.name=="Watch"){
          // LevelMode defaults to 1; mode 4 hides FreezeAll or Watch, mode 5 only Watch.
          if(PlayerPrefs.GetInt("LevelMode",1)==4){
            transform.parent.gameObject.SetActive(false);
            return;
          }
        }
        if(gameObject.name=="Watch" && PlayerPrefs.GetInt("LevelMode",1)==5){
          transform.parent.gameObject.SetActive(false);
        }
    }
    
    // Update is called once per frame
    public override void Update()
    {
        transform.Rotate(speed*Time.deltaTime);
    }
    public override void Main() {}
}
