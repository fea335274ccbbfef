/// <summary>
/// Static tables of the military classes (ranks) and the jobs, shared by every caller; all values
/// are stored as strings. The original rows are lost: these are placeholder rows, 10 classes and
/// 20 jobs (DOS.status_list is keyed by job id, up to 19).
/// </summary>
public static class JobClassData
{
	/// <summary>
	/// One row per class, column 0 equal to the row's position: 1 name, 2 fleet limit (shown), 3
	/// kills needed to be promoted to this class, 4 daily income, 5 highest job id this class
	/// unlocks.
	/// </summary>
	public static string[][] class_data = makeClassData(10);

	/// <summary>
	/// One row per job, column 0 equal to the row's position: 1 name, 2 special-skill value, 3
	/// special-skill name, 5 remark.
	/// </summary>
	public static string[][] job_data = makeJobData(20);

	static string[][] makeClassData(int count)
	{
		string[][] data = new string[count][];
		for (int c = 0; c < count; c++) {
			// no          name          limit                   kills                    income                 job
			data[c] = new string[] { c.ToString(), "阶级" + c, (3 + c).ToString(), (10 * c * c).ToString(), (10 * c).ToString(), (c == 0 ? 0 : 2 * c + 1).ToString() };
		}
		return data;
	}

	static string[][] makeJobData(int count)
	{
		string[][] data = new string[count][];
		for (int j = 0; j < count; j++) {
			// no          name          sp_value  sp_name       -    remark
			data[j] = new string[] { j.ToString(), "职业" + j, "1", "特技" + j, "0", "备注" + j };
		}
		return data;
	}

	/// <summary>
	/// Copy of the class row whose column 0 equals class_no, in 99 slots; all null when none matches.
	/// </summary>
	public static string[] getClassData(int class_no)
	{
		return getData(class_data, class_no);
	}

	/// <summary>
	/// Copy of the job row whose column 0 equals job_no, in 99 slots; all null when none matches.
	/// </summary>
	public static string[] getJobData(int job_no)
	{
		return getData(job_data, job_no);
	}

	static string[] getData(string[][] table, int no)
	{
		string[] rt = new string[99];
		for (int i = 0; i < table.Length; i++) {
			if (int.Parse(table[i][0]) == no) {
				table[i].CopyTo(rt, 0);
				break;
			}
		}
		return rt;
	}
}
