/*
 * Shows one topic as pages of video items, with a topic header placed on page 0. A Setup overload
 * must run first to create the presenter. The first OnResume after that either loads the topic
 * info, whose callback fills the header and requests pages 0 and 1, or requests those pages
 * directly when the info was supplied.
 */
using System.Collections.Generic;
using UnityEngine;
using caltetra;

public class TopicDetailView : AbstractPageView<TopicDetailContract.Presenter, VRVideo>, IView<IPagePresenter>, IPageView<VRVideo>, TopicDetailContract.View
{

    private VRVideoTopicInfo mTopicInfo;
    private int mTopicId;
    private GameObject mHeader;
    private bool mInit = false;

    protected override void Start()
    {
        // base.Start builds the page slots, which SetPageContent needs.
        base.Start();
        List<GameObject> content = new List<GameObject>();
        mHeader = UIResourceLoader.getTypeImage(UIResourceType.TopicHeader);
        if (mTopicInfo != null)
        {
            TopicHeader header = mHeader.GetComponent<TopicHeader>();
            header.SetData(mTopicInfo);
        }
        content.Add(mHeader);
        // The header goes into the current slot as page 0 content, ahead of any video items.
        SetPageContent(0, content);
        PanelTransparent.SetTransparent(transform);
    }

    public void RefreshTopicHeaderInfo(int selfSupportVideoCount)
    {
        if (mTopicInfo != null)
        {
            // Overwrites the count on the stored topic and redraws the header from it.
            mTopicInfo.iNum = selfSupportVideoCount;
            if (mHeader != null)
            {
                mHeader.GetComponent<TopicHeader>().SetData(mTopicInfo);
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    public void Setup(int topicId)
    {
        mTopicId = topicId;
        mPresenter = new TopicDetailPresenter(this, mTopicId);
    }

    public void Setup(VRVideoTopicInfo topicInfo)
    {
        mTopicInfo = topicInfo;
        mTopicId = topicInfo.iId;
        mPresenter = new TopicDetailPresenter(this, mTopicId);
    }

    public override void OnResume()
    {
        base.OnResume();

        if (mPresenter == null)
        {
            return;
        }

        // mInit limits the initial load to the first resume that has a presenter.
        if (!mInit)
        {
            mInit = true;
            if (mTopicInfo == null)
            {
                mPresenter.LoadTopicInfo();
            }
            else
            {
                mPresenter.GetPageAt(0);
                mPresenter.GetPageAt(1);
            }
        }
    }

    public void OnVRTopicInfoLoaded(VRVideoTopicInfo topicInfo)
    {
        mTopicInfo = topicInfo;
        // Relies on Start having created mHeader.
        mHeader.GetComponent<TopicHeader>().SetData(topicInfo);

        mPresenter.GetPageAt(0);
        mPresenter.GetPageAt(1);
    }

    public override void OnGetPage(int pageNum, List<VRVideo> items)
    {
        List<GameObject> content = new List<GameObject>();
        foreach (VRVideo item in items)
        {
            GameObject videoItemObj = UIResourceLoader.getTypeImage(UIResourceType.VideoItem);
            videoItemObj.GetComponent<VideoItem>().SetData(item);
            content.Add(videoItemObj);
        }

        // The items go into the slot chosen by the page number's offset from the current page.
        SetPageContent(pageNum, content);
        PanelChildTitleActive.SetTitleActive(transform);
    }
}
