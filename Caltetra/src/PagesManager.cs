/*
 * Holds a fixed list of picture URLs and the paging numbers derived from it. The constructor fills
 * urlList through getUrl, then computes totalPage once from the list's count and pageLens. curPage
 * starts at -1 and changes only through setCurPage. getUrlList hands out the list object itself,
 * so callers such as MultipleImagesController index into this same list.
 */
using UnityEngine;
using System.Collections.Generic;

public class PagesManager  {

    public List<string> urlList = new List<string>();
    int totalPage;
    /// <summary>
    /// Page size used for totalPage; changing it after construction does not update totalPage,
    /// which is computed only in the constructor.
    /// </summary>
    public int pageLens = 9;
    /// <summary>
    /// Stays -1 until setCurPage is called; setCurPage stores any value without a range check.
    /// </summary>
    int curPage = -1;

    // Use this for initialization
    public PagesManager () 
    {
        getUrl();
        // Field initializers have already run, so pageLens is 9 here. This is ceiling division:
        // with the 37 URLs from getUrl, (37 + 8) / 9 = 5 pages. An empty list gives 0, and a
        // pageLens of 0 would divide by zero.
        totalPage = (urlList.Count + (pageLens - 1)) / pageLens;
    }

    public List<string> getUrlList() {
        // Returns the live list, so additions or removals by a caller show up in later indexing
        // but leave totalPage unchanged.
        return urlList;
    }

    public int getTotalPage() {
        return totalPage;
    }

    public void setCurPage(int currentPage) {
        curPage = currentPage;

    }
    public int getCurPage() {
        return curPage;
    }
    

    void Update()
    {

    }

    /// <summary>
    /// Appends 37 entries in a fixed order. The last five repeat five earlier ones, and because the
    /// list keeps duplicates, those pictures occupy two positions each.
    /// </summary>
    void getUrl() {
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_9c19b9456e57d4cc3cb44364d2243a9f/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_d073bae53f633004d37110dcf73f8b20/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_e9372d0122f04e039f7bdb336ae5e1f6/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_2a090d180998b8dc5daff3024a5b40ef/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_cc8485eb7f19c81fb7707276a6fd26f3/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_39acb642af75b4c17f7b3575b0f02f29/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_917da91c88ee4b86d9290d2c30a4411a/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/8161d2ab09557998c9d0c52a2678e5ba/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_2f28c086bdb0a9857e7fdbd8a1a56371/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_a7197e15f1a6c03239645f1e55132a14/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_9d024d50c3047ae9fa8996274f4d627f/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_2829bfc4a7172ab206698b43a1015fce/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_fa7fe5ade40289a3f909b31232dd2612/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_ae3f4ed3078bd431f52273d3815fe8ec/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_e153a7987b53386c6edc768da55528d9/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_c6eeaf857b11461281346e7edd4247bc/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_64dd62859021af2b19253234205c2a84/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_b4a6565d680d7d2c8373b382d44a1dbf/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_89c980df4e89aa6a2de06efb2d3532a9/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_3455cf337fadd05de032ef20236f3880/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_46005903ce6abf31cc3721edafbecafe/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_26a1deba8f1833ec8d216b4bb6d67267/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_16316a377741c0bf961035b5b19a1bae/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_1acc4406b46950d9cf4920e2eb9f7733/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_ec3884aa80dfe57f0c94b9ac60af7996/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_b7eafa3ac4e1d7deeae1b1ad78efe95e/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_0ca560f2365ed2e4b568548b7107663c/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_14006fc27e9b5f268d7eda7c3bf6879c/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_10d8eeb2f7ec65ac0090443793b9ce67/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_063c46d2d2cf68877b7cbfb17bc507a8/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_12bf7f7411ce564d7e6bf5c57a64b637/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_67458d3aa3dc53531043734a80e4f5a5/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_2f28c086bdb0a9857e7fdbd8a1a56371/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_a7197e15f1a6c03239645f1e55132a14/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_9d024d50c3047ae9fa8996274f4d627f/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_2829bfc4a7172ab206698b43a1015fce/0");
        urlList.Add("http://p.qpic.cn/fenrelor_dlpic/0/vp_fa7fe5ade40289a3f909b31232dd2612/0");

    }
}
