using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// Loads a text file over HTTP without blocking; O673 polls it each frame.
/// </summary>
public class O1096
{
	static readonly HttpClient client = new HttpClient();

	Task<string> load;

	public void O1100(string url)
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

	public bool O1102()
	{
		return load.IsCompleted;
	}

	public bool O1103()
	{
		return load.IsFaulted || load.IsCanceled;
	}

	public string O1105()
	{
		return load.Result;
	}
}
