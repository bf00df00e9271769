// Java の Runnable
namespace java.lang {

public interface JRunnable {
	void Run();
}

}
