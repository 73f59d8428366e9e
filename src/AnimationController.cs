using UnityEngine;

public class AnimationController : MonoBehaviour {
    Animator _anim;
    // Use this for initialization
    void Start () {
        _anim = gameObject.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void AnimationPlay()
    {

        if (_anim != null)
        {
            _anim.SetBool("Deathtrue", true);
            Debug.Log("Animation Played");
            // The death flag clears the length of the clip playing on layer 0, plus 7 seconds,
            // later.
            float currentAnimationlength = _anim.GetCurrentAnimatorClipInfo(0)[0].clip.length;
            Invoke("resetenimation", currentAnimationlength+7);

        }
    }

    public void resetenimation()
    {
        _anim.SetBool("Deathtrue", false);
    }
    public void Attackinganimation()
    {
        if (_anim!=null)
        {
            _anim.SetTrigger("Attacking");
            Debug.Log("Animation Attacking");
        }
    }
}
