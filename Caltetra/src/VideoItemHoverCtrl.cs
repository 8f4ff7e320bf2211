/*
 * Fires the HoverIn and HoverOut triggers on this object's Animator and shows or hides the
 * selection frame. The Animator is cached in Start, so the triggers need Start to have run.
 */
using UnityEngine;

public class VideoItemHoverCtrl : MonoBehaviour {

	public	GameObject	selectFrame;
	
	private Animator	mAnimator;
	
	// Use this for initialization
	void Start () {
		mAnimator = GetComponent<Animator>();
	}
	
	public void HoverIn(){
		mAnimator.SetTrigger("HoverIn");
	}
	
	public void HoverOut(){
		mAnimator.SetTrigger("HoverOut");
	}
	
	// 由动画事件在 加大动画结束 调用
	public void OnHoverInEnd(){
	}
	
	// 由动画事件在 缩小动画开始 调用
	public void OnHoverOutStart(){
	}
	
	public void ShowSelectFrame(){
		selectFrame.SetActive(true);
	}
	
	public void HideSelectFrame(){
		selectFrame.SetActive(false);
	}
}
