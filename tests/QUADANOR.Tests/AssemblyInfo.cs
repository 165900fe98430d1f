using Xunit;

// 窗体、GDI+ 与程序的配置文件都是进程内共享的：测试逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]
