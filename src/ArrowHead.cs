/*
 * Scores an arrow when its head hits a target collider. The arrow is pinned at the contact point,
 * parented to the target and frozen. The collider's name then picks the score call and the popup
 * sprite, and, depending on the loaded scene, calls on ten and the arrow-bonus text. The popup
 * animators and renderers are static, so all arrows share one set, and each arrow's Start
 * reassigns them.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArrowHead : MonoBehaviour {

	string collisionName;
	/// <summary>
	/// The arrow's root object. This component sits on a child of it, and Start fills this from the
	/// parent when it is unset.
	/// </summary>
	Transform arrowTransform;

	/// <summary>
	/// Indexed by points minus five: the 5-point collider shows element 0 and the 10-point collider
	/// shows element 5, so six sprites are needed.
	/// </summary>
	public Sprite[] plusScore;
	public Sprite[] plusArrow;
	public AudioClip arrowImpactSFX;

	private static Animator plusScoreEffectAnimator;
	private static Animator plusArrowEffectAnimator;
	private static SpriteRenderer plusScoreEffectSpriteRenderer;
	private static SpriteRenderer plusArrowEffectSpriteRenderer;
	 
	public GameObject plusScoreEffectGameObject;
	public GameObject plusArrowEffectGameObject;
	
	/// <summary>
	/// Must run before any collision, since OnCollisionEnter2D relies on arrowTransform and the
	/// static score renderer set here.
	/// </summary>
	void Start () {
		if (arrowTransform == null)
		{
			arrowTransform = transform.parent;
		}
		
		if (plusScoreEffectGameObject == null)
		{
			plusScoreEffectGameObject = GameObject.Find("PlusScoreEffect");
		}
		
		if (plusArrowEffectGameObject == null)
		{
			plusArrowEffectGameObject = GameObject.Find("PlusArrowEffect");
		}
		
		plusScoreEffectAnimator = plusScoreEffectGameObject.GetComponent<Animator>();
		plusArrowEffectAnimator = plusArrowEffectGameObject.GetComponent<Animator>();
		
		plusScoreEffectSpriteRenderer = plusScoreEffectGameObject.GetComponent<SpriteRenderer>();
		plusArrowEffectSpriteRenderer = plusArrowEffectGameObject.GetComponent<SpriteRenderer>();

		// In Master there are no rings to spend the arrow, so each arrow shot costs one.
		if (Application.loadedLevelName == "play3")
		{
			ten.truTen();
		}
	}
	
	void OnCollisionEnter2D (Collision2D col) {
		
		if (col.transform.tag == "TargetCollider")
		{
			// Moves the arrow root to the first contact point so it sticks where it struck.
			arrowTransform.transform.position = col.contacts[0].point;
		    // Zero scale hides the head, and making the body kinematic stops physics from moving
		    // the arrow any further.
		    arrowTransform.Find("ArrowHead").gameObject.transform.localScale = new Vector3(0,0,0);
		    arrowTransform.rigidbody2D.isKinematic = true;
			
		    // Parenting to the target makes the arrow move along with the target.
		    arrowTransform.SetParent(col.transform);

		    collisionName = col.transform.name;

            //플레이 이펙트가 없는 경우, 이펙트를 찾는다.
            if (plusScoreEffectGameObject == null)
            {
                plusScoreEffectGameObject = GameObject.Find("PlusScoreEffect");
                plusScoreEffectSpriteRenderer = plusScoreEffectGameObject.GetComponent<SpriteRenderer>();
                plusScoreEffectAnimator = plusScoreEffectGameObject.GetComponent<Animator>();
            }

            // In Versus, the computer shoots once for each arrow of the player's that lands.
            if (Application.loadedLevelName == "playai")
            {
                tiso_control_panel.nhayscore();
            }

            // Only these six names change the score or sprite. With any other name the popup below
            // still shows its previous sprite.
            switch (collisionName)
            {
                case "10Point-Collider":
                    // In play, a 10-point hit calls ten.addTen1 and announces two arrows. In every
                    // other scene it calls ten.truTen, like the lower rings.
                    if (Application.loadedLevelName == "play")
                    {
                        ten.addTen1();
                        GameObject.Find("AddText").GetComponent<Text>().text = "add 2 arrows";
                        GameObject.Find("new_arrow").GetComponent<Animator>().SetTrigger("newupdate");
                    }
                    if (Application.loadedLevelName != "play")
                    {
                        ten.truTen();
                    }

                    score.addScore10();
                    plusScoreEffectSpriteRenderer.sprite = plusScore[5];
                    break;
                case "9Point-Collider":
                    score.addScore9();
                    // A 9-point hit in play only updates the text and animation, with no ten call.
                    if (Application.loadedLevelName == "play")
                    {
                        GameObject.Find("AddText").GetComponent<Text>().text = "add 1 arrow";
                        GameObject.Find("new_arrow").GetComponent<Animator>().SetTrigger("newupdate");
                    }
                    if (Application.loadedLevelName != "play")
                    {
                        ten.truTen();
                    }
                    plusScoreEffectSpriteRenderer.sprite = plusScore[4];
                    break;
                // The 8 down to 5 rings call ten.truTen in every scene.
                case "8Point-Collider":
                    score.addScore8();
                    ten.truTen();
                    plusScoreEffectSpriteRenderer.sprite = plusScore[3];
                    break;
                case "7Point-Collider":
                    score.addScore7();
                    ten.truTen();
                    plusScoreEffectSpriteRenderer.sprite = plusScore[2];
                    break;
                case "6Point-Collider":
                    score.addScore6();
                    ten.truTen();
                    plusScoreEffectSpriteRenderer.sprite = plusScore[1];
                    break;
                case "5Point-Collider":
                    score.addScore5();
                    ten.truTen();
                    plusScoreEffectSpriteRenderer.sprite = plusScore[0];
                    break;
            }

            plusScoreEffectAnimator.SetTrigger("Show");
		
            if (arrowImpactSFX != null)
            {
                // The clip plays at the world origin at full volume, not at the arrow's position.
                CommonUtil.PlayOneShotClipAt(arrowImpactSFX, Vector3.zero, 1.0f);
            }
		    // Searches this object first, then its parents, for the Animator that gets the Hide
		    // trigger.
		    GetComponentInParent<Animator>().SetTrigger("Hide");
        }
	}
}
