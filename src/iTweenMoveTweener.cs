/*
 * Moves a target object to a point with iTween once at Start, converting the inspector's loop and
 * ease enum choices into the string names iTween expects. Start fills in the target, converts
 * movePoint to world space, maps both enums to strings, then calls MoveToPoint. Later MoveToPoint
 * calls reuse those strings, and SetMovePoint only changes the point used by the next such call.
 */
using UnityEngine;

public class iTweenMoveTweener : MonoBehaviour {
	
	/// <summary>
	/// Left empty, Start sets it to this script's own object.
	/// </summary>
	public GameObject target;
	/// <summary>
	/// Given relative to the target's parent when there is one; Start converts it once to world
	/// space.
	/// </summary>
	public Vector3 movePoint;
	public float moveTime;
	
	public enum LoopType { none, loop, pingPong };
	public LoopType loopType;
	
	/// <summary>
	/// Each member's name is spelled exactly like the iTween ease type string that Start copies
	/// into _easeType.
	/// </summary>
	public enum EaseType { easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart, easeInOutQuart, 
		easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc, easeInOutCirc, 
		linear, spring, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic };
	public EaseType easeType = EaseType.easeInOutExpo;
	
	private string _loopType;
	private string _easeType;
	
	void Start(){
		if(target == null){
			target = gameObject;
		}
		
		if(target.transform.parent){
			// Done only here, so a point passed later through SetMovePoint is not converted and is
			// used as given.
			movePoint = target.transform.parent.transform.TransformPoint(movePoint);
		}
		
		// Maps to iTween's loop type names; for example pingPong yields "pingPong", which moves to
		// the point and back repeatedly.
		if(loopType == LoopType.none){
			_loopType = "none";
		}else if(loopType == LoopType.loop){
			_loopType = "loop";
		}else if(loopType == LoopType.pingPong){
			_loopType = "pingPong";
		}

		// Each enum value maps to the identically spelled string; a newly added enum member needs
		// its own branch here, or _easeType stays null.
		if(easeType == EaseType.easeInBack){
			_easeType = "easeInBack";
		}else if(easeType == EaseType.easeInBounce){
			_easeType = "easeInBounce";
		}else if(easeType == EaseType.easeInCirc){
			_easeType = "easeInCirc";
		}else if(easeType == EaseType.easeInCubic){
			_easeType = "easeInCubic";
		}else if(easeType == EaseType.easeInElastic){
			_easeType = "easeInElastic";
		}else if(easeType == EaseType.easeInExpo){
			_easeType = "easeInExpo";
		}else if(easeType == EaseType.easeInOutBack){
			_easeType = "easeInOutBack";
		}else if(easeType == EaseType.easeInOutBounce){
			_easeType = "easeInOutBounce";
		}else if(easeType == EaseType.easeInOutCirc){
			_easeType = "easeInOutCirc";
		}else if(easeType == EaseType.easeInOutCubic){
			_easeType = "easeInOutCubic";
		}else if(easeType == EaseType.easeInOutElastic){
			_easeType = "easeInOutElastic";
		}else if(easeType == EaseType.easeInOutExpo){
			_easeType = "easeInOutExpo";
		}else if(easeType == EaseType.easeInOutQuad){
			_easeType = "easeInOutQuad";
		}else if(easeType == EaseType.easeInOutQuart){
			_easeType = "easeInOutQuart";
		}else if(easeType == EaseType.easeInOutQuint){
			_easeType = "easeInOutQuint";
		}else if(easeType == EaseType.easeInOutSine){
			_easeType = "easeInOutSine";
		}else if(easeType == EaseType.easeInQuad){
			_easeType = "easeInQuad";
		}else if(easeType == EaseType.easeInQuart){
			_easeType = "easeInQuart";
		}else if(easeType == EaseType.easeInQuint){
			_easeType = "easeInQuint";
		}else if(easeType == EaseType.easeInSine){
			_easeType = "easeInSine";
		}else if(easeType == EaseType.easeOutBack){
			_easeType = "easeOutBack";
		}else if(easeType == EaseType.easeOutBounce){
			_easeType = "easeOutBounce";
		}else if(easeType == EaseType.easeOutCirc){
			_easeType = "easeOutCirc";
		}else if(easeType == EaseType.easeOutCubic){
			_easeType = "easeOutCubic";
		}else if(easeType == EaseType.easeOutElastic){
			_easeType = "easeOutElastic";
		}else if(easeType == EaseType.easeOutExpo){
			_easeType = "easeOutExpo";
		}else if(easeType == EaseType.easeOutQuad){
			_easeType = "easeOutQuad";
		}else if(easeType == EaseType.easeOutQuart){
			_easeType = "easeOutQuart";
		}else if(easeType == EaseType.easeOutQuint){
			_easeType = "easeOutQuint";
		}else if(easeType == EaseType.easeOutSine){
			_easeType = "easeOutSine";
		}else if(easeType == EaseType.linear){
			_easeType = "linear";
		}else if(easeType == EaseType.spring){
			_easeType = "spring";
		}
		
		MoveToPoint();
	}

	/// <summary>
	/// Uses the current movePoint and moveTime, and relies on Start having already set _easeType
	/// and _loopType.
	/// </summary>
	public void MoveToPoint(){
		iTween.MoveTo(target, iTween.Hash("position", movePoint, "time", moveTime, "easeType", _easeType, "loopType", _loopType));
	}

	/// <summary>
	/// Only stores the point; the object moves there on the next MoveToPoint call.
	/// </summary>
	public void SetMovePoint(Vector3 mPoint){
		movePoint = mPoint;
	}

}
