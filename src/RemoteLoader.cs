using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// Loads a text file over HTTP without blocking; YatzySaveData polls it each frame.
/// </summary>
public class RemoteLoader
{
	static readonly HttpClient client = new HttpClient();

	Task<string> load;

	public void Load(string url)
	{
		load = Get(url);
	}

	static async Task<string> Get(string url)
	{
		using(HttpResponseMessage response = await client.GetAsync(url))
		{
			// A status outside 2xx throws, so the load counts as failed.
			response.EnsureSuccessStatusCode();
			return await response.Content.ReadAsStringAsync();
		}
	}

	public bool IsDone()
	{
		return load.IsCompleted;
	}

	public bool HasFailed()
	{
		return load.IsFaulted || load.IsCanceled;
	}

	public string GetText()
	{
		return load.Result;
	}
}
