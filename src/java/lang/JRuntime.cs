// Java の Runtime
namespace java.lang {

public class JRuntime {
	private static readonly JRuntime runtime_ = new JRuntime();

	private JRuntime() {
	}

	public static JRuntime GetRuntime() {
		return runtime_;
	}
}

}
