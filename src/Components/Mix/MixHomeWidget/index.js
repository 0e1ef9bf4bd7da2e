$(function () {
	$.get(abp.appPath + 'api/mix/mix-record/daily-output', days => echarts.init(document.getElementById('MixHomeWidget')).setOption({
		tooltip: {},
		legend: {},
		dataset: { source: [['Day', 'Design', 'Actual', 'Records'], ...days.map(x => [x.date.substring(0, 10), x.cube, x.actualCube, x.count])] },
		xAxis: { type: 'category' },
		yAxis: {},
		series: [{ type: 'bar' }, { type: 'bar' }, { type: 'line' }]
	}));
});
