namespace PRIRORA.School.Tools.ViewModel
{
    public enum EnumMessages
    {
        NMA_ShowLogin = 990001,//发送显示登录界面的请求
        GM_CloseLogin = 990002,//关闭登录界面
        NMA_ShowAppParam = 990003,//发送显示基本参数界面的请求
        GM_CloseAppParam=990004,//关闭基本参数设置界面
        GM_ChangeTheme=990005,//改变界面皮肤
        /// <summary>
        /// Members from here get implicit values that count on from 990005, so this one is 990006
        /// and GM_ChangedReadImage is 990022. Inserting or reordering a member shifts every later
        /// value.
        /// </summary>
        NMA_ShowDownLoad,//发送显示下载界面的请求
        NM_ShowReadPaper,//发送显示评卷界面的请求
        NMA_ShowUpLoad,//发送上传界面显示请求
        GM_DelUpLoadFilePath,//发送删除上传资料的请求
        NMWC_ComputeInputScore,//发送统计评卷人员输入分数的请求
        NMWC_ShowSelectDBFile,//从评卷界面发送选择评卷压缩包的请求
        NM_CloseSelectDBFile,//关闭选择评卷压缩包界面的请求
        NM_ShowReascore,//从评卷界面向复评界面显示的请求
        NM_ShowProblemPaper,//从评卷界面向问题试卷界面显示的请求
        GM_SetHistoryScore, //从评卷界面向复评或问题试卷界面发送设置预评分的请求
        GM_SetZeroOrFullScore,//从评卷界面向复评或问题试卷界面发送设置0分或满分的请求
        GM_CloseRescoreView,//从复评或问题试卷界面向评卷界面发送关闭复评或问题试卷的请求
        NM_ProblemCallback,//从问题试卷界面回调到评卷界面的请求
        NM_ShowCollect,//从评卷界面到评卷统计界面的请求
        GM_SubmitScore,//开始准备提交分数
        NM_ClickSubmitScore,//触发点击提交分数事件的请求
        GM_ChangedReadImage,//触发更改图像类型的请求
    }
}
