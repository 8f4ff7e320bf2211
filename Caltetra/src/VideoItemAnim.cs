/*
 * Animator-driven video cell. SetData shows the full name and loads the thumbnail into this
 * object's own Image. ToPlay and ToDetail jump only once data is set. Hover is passed to
 * VideoItemHoverCtrl.
 */
using UnityEngine;
using UnityEngine.UI;


public class VideoItemAnim : MonoBehaviour {

	public VideoItemHoverCtrl mAnimatorCtrl;
	public	Image		 mPreview;
	public	Text 		 mTitle;
	
	private caltetra.VRVideo mVideoData;
	
	// Use this for initialization
	void Start () {
	
	}

	public void SetData(caltetra.VRVideo video){
		mVideoData = video;
		
		mTitle.text = mVideoData.sName;
		// sPreviewPicUrl一张图，既可用作封面也可用作缩略图
		if(QualityConstant.VIDEO_THUNMNAIL_QUALITY == QualityConstant.ThunmnailQuality.THUNMNAIL_QUA_HEIGHT){
			ImageLoader.Load(video.sPreviewPicUrl).OnlineThumbnailIntoImage(GetComponent<Image>());
		}

		// sPreviewPicSmUrl一张小图，既可用作封面也可用作缩略图
		if(QualityConstant.VIDEO_THUNMNAIL_QUALITY == QualityConstant.ThunmnailQuality.THUNMNAIL_QUA_LOW){
			ImageLoader.Load(video.sPreviewPicSmUrl).OnlineThumbnailIntoImage(GetComponent<Image>());
		}
	}
	
	public void ToPlay(){
		if(mVideoData != null){
			JumpUtil.Instance.Go2Play(mVideoData);
		}
	}
	
	public void ToDetail(){
		if(mVideoData != null){
			JumpUtil.Instance.Go2VideoDetail(mVideoData);
		}
	}
	
	public void PointerEnter(){
		mAnimatorCtrl.HoverIn();
		// As the last sibling, this cell draws above its siblings while hovered.
		GetComponent<RectTransform>().SetAsLastSibling();
	}
	
	public void PointerExit(){
		mAnimatorCtrl.HoverOut();
	}
	
}
