/*
 * Forwards reading-task operations to a remote ReadPaper WCF service: each method gets a fresh
 * ReadPaperClient from BProxy.BProxy.ReadPaper(), makes one call and closes the client in a
 * finally block, so no channel is kept between calls. The first four methods report through a
 * callback that receives either the result or the caught exception, while the rest return their
 * result and rethrow failures. GetUploadStatus turns the service's offline task record for a
 * BaseInfo row into an EnumUploadStatus value.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.ServiceModel;
using PRIRORA.School.Tools.BProxy;
using PRIRORA.School.Tools.IBLL;
using PRIRORA.School.Tools.BLL.Enum;
using PRIRORA.School.Tools.EntityFramework;

namespace PRIRORA.School.Tools.BLL
{
    public class BLReadPaper : IReadPapaer
    {

        public void IsExistsUnfinishedTask(out string strPackageSN, out int iPackageID, int iEPID, int iExamID, decimal dItemID, string strLoginUser, System.Action<bool, System.Exception> callback) 
        {
            bool result =false;
            // The out parameters get defaults first because the catch path returns normally and C#
            // requires them to be assigned; after a failure, callers see strPackageSN empty and
            // iPackageID as 0.
            strPackageSN = string.Empty;
            iPackageID = 0;
            BProxy.WCFProxy.ReadPaperClient readPaper=null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // Out parameters write straight into the caller's variables, so the service's
                // values are already there when the callback runs.
                result=readPaper.IsExistsUnfinishedTask(out strPackageSN, out iPackageID, iEPID, iExamID, dItemID, strLoginUser);
                callback.Invoke(result, null);
            }
            catch (Exception ex) 
            {
                // A failure is reported as false plus the exception, so callers must check the
                // exception to tell a failed call from a false answer.
                callback.Invoke(false, ex);
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public void GetUnfinishedTask(int iEPID, int iExamID, decimal dItemID, string strLoginUser, int iPackageID, System.Action<DataSet, System.Exception> callback) 
        {
            BProxy.WCFProxy.ReadPaperClient readPaper=null;
            DataSet dSetResult = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                dSetResult=readPaper.GetUnfinishedTask(iEPID, iExamID, dItemID, strLoginUser, iPackageID);
                callback.Invoke(dSetResult, null);
            }
            catch (Exception ex)
            {
                // On failure the callback receives a null DataSet along with the exception.
                callback.Invoke(null, ex);
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public void GetOffLineTask(int iEPID, int iExamID, decimal dItemID, int iTaskCnt, string strUser, System.Action<DataSet, System.Exception> callback) 
        {
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            DataSet dSetResult = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // iTaskCnt and strUser are passed straight to the service; this class applies no
                // limit or check to them.
                dSetResult = readPaper.GetOffLineTask(iEPID, iExamID, dItemID, iTaskCnt, strUser);
                callback.Invoke(dSetResult, null);
            }
            catch (Exception ex)
            {
                callback.Invoke(null, ex);
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public void UpdateDownLoadStatus(int iEPID, int iPackageID, bool isValid, int iStatus, System.Action<bool, System.Exception> callback) 
        {
            bool result = false;
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // isValid and iStatus are forwarded unchanged; on failure the callback gets false
                // with the exception.
                result = readPaper.UpdateDownLoadStatus(iEPID, iPackageID, isValid, iStatus);
                callback.Invoke(result, null);
            }
            catch (Exception ex)
            {
                callback.Invoke(false, ex);
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public bool UpLoadBaseInfo(int iEPID, int iPackageID, DataTable dtBaseInfo)
        {
            bool result = false;
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // The DataTable is sent as given; this method neither checks nor reshapes it.
                result = readPaper.UpLoadBaseInfo(iEPID, iPackageID, dtBaseInfo);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public bool UpLoadItemLog(int iEPID, int iPackageID, DataTable dtLog) 
        {
            bool result = false;
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // Follows the same pattern as UpLoadBaseInfo, sending the log table for the
                // package.
                result = readPaper.UpLoadItemLog(iEPID, iPackageID, dtLog);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public bool UpLoadSubItemLog(int iEPID, int iPackageID, DataTable dtSubLog) 
        {
            bool result = false;
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // Sub-score rows for the package are sent in a separate call from the log rows.
                result = readPaper.UpLoadSubItemLog(iEPID, iPackageID, dtSubLog);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public bool ComineOffLineResult(int iEPID, int iPackageID)
        {
            bool result = false;
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // Returns the service's boolean unchanged; any exception is rethrown after finally
                // closes the client.
                result = readPaper.ComineOffLineResult(iEPID, iPackageID);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public EnumUploadStatus GetUploadStatus(BaseInfo baseInfo) 
        {
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // Looks up the service's offline task record using the Epid and PackageID of the
                // BaseInfo row.
                BProxy.WCFProxy.DEOffLineTaskMgr offLineTaskMgr = readPaper.GetOffLineTaskModel(baseInfo.Epid, baseInfo.PackageID);
                if (offLineTaskMgr != null)
                {
                    // No record gives ExceptionTask; IsValid false with UpLoadStatus equal to the
                    // decimal text of EnumUploadStatus.Uploaded's integer value gives Uploaded;
                    // IsValid false with any other status gives TakeBacked; every remaining case
                    // gives UnUpload.
                    if (offLineTaskMgr.IsValid == false &&
                        offLineTaskMgr.UpLoadStatus == Convert.ToInt32(EnumUploadStatus.Uploaded).ToString())
                    {
                        return EnumUploadStatus.Uploaded;
                    }
                    else if (offLineTaskMgr.UpLoadStatus != Convert.ToInt32(EnumUploadStatus.Uploaded).ToString() &&
                        offLineTaskMgr.IsValid == false)
                    {
                        return EnumUploadStatus.TakeBacked;
                    }
                    else
                    {
                        // Reached whenever IsValid is not false, whatever UpLoadStatus holds.
                        return EnumUploadStatus.UnUpload;
                    }
                }
                else
                {
                    return EnumUploadStatus.ExceptionTask;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }

        public int GetUnUploadCount(int iEPID, int iExamID, decimal iItemID, string strLoginUser) 
        {
            int iResult = 0;
            BProxy.WCFProxy.ReadPaperClient readPaper = null;
            try
            {
                readPaper = BProxy.BProxy.ReadPaper();
                // The count comes from the service as is; iItemID is a decimal, like dItemID in
                // the other calls.
                iResult = readPaper.GetUnUploadCount(iEPID, iExamID, iItemID, strLoginUser);
                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (readPaper != null)
                    readPaper.Close();
            }
        }
    }
}
