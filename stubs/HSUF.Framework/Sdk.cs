// 替身：HSUF.Wpf.Core.Sdk 与 HSUF.Wpf.Core.Threading（恒生 HSUF 客户端框架，此处无法获得）。
// ApiHandler 把请求打成 T2 包交给构造时给定的后台，逐行解析应答；WorkCommand 同步执行并回调。
// 不引用任何 WPF 类型。
using System;
using HSUCF.Communication;

namespace HSUF.Wpf.Core.Sdk
{
    public interface IRequest<TResponse>
    {
        int FunctionNo { get; }

        void InitParams(IT2Packer packer);
    }

    public interface IResponse
    {
        void Parser(IT2UnPacker unpacker);

        void Parser(object info);
    }

    public class ApiHandler
    {
        private readonly Func<int, byte[], byte[]> backOffice;

        /// <param name="backOffice">后台：功能号与请求包进，应答包出</param>
        public ApiHandler(Func<int, byte[], byte[]> backOffice)
        {
            this.backOffice = backOffice;
        }

        /// <summary>
        /// 同步调用一个功能号；应答中 error_no 非 0 时以 error_info 抛出
        /// （timeout 及其后五个参数为框架的路由参数，替身不用）
        /// </summary>
        public TResponse Execute<TResponse>(IRequest<TResponse> request, uint timeout, int p1, int p2, int p3, int p4, int p5)
            where TResponse : IResponse, new()
        {
            byte[] answer;
            using (var packer = new T2Packer())
            {
                packer.BeginPack();
                request.InitParams(packer);
                packer.EndPack();
                answer = backOffice(request.FunctionNo, packer.PackerBuffer);
            }
            var unpacker = new T2UnPacker(answer);
            if (unpacker.GetInt("error_no") != 0)
                throw new ApplicationException(unpacker.GetStr("error_info"));
            var response = new TResponse();
            for (; !unpacker.EOF; unpacker.Next())
                response.Parser(unpacker);
            return response;
        }
    }
}

namespace HSUF.Wpf.Core.Threading
{
    public class WorkResult<T>
    {
        public T Result { get; set; }

        public bool IsError { get; set; }

        public bool IsInterrupted { get; set; }

        public string ErrorMessage { get; set; }
    }

    public interface IWorkCommand<TIn, TOut>
    {
        void Execute(TIn input, Action<WorkResult<TOut>> callback);

        void ExecuteSync(TIn input, Action<WorkResult<TOut>> callback);
    }

    public class WorkCommand<TIn, TOut> : IWorkCommand<TIn, TOut>
    {
        private readonly Func<TIn, TOut> work;

        public WorkCommand(Func<TIn, TOut> work)
        {
            this.work = work;
        }

        /// <summary>
        /// 替身在调用线程上执行并回调
        /// </summary>
        public void Execute(TIn input, Action<WorkResult<TOut>> callback)
        {
            ExecuteSync(input, callback);
        }

        public void ExecuteSync(TIn input, Action<WorkResult<TOut>> callback)
        {
            var result = new WorkResult<TOut>();
            try
            {
                result.Result = work(input);
            }
            catch (Exception ex)
            {
                result.IsError = true;
                result.ErrorMessage = ex.Message;
            }
            callback(result);
        }
    }
}
