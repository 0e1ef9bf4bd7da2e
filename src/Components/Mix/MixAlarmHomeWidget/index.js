$(function () {
	$.get(abp.appPath + 'api/mix/mix-record/material-stat', materials => echarts.init(document.getElementById('MixAlarmHomeWidget')).setOption({
		tooltip: {},
		series: [{ type: 'pie', data: ['low', 'medium', 'high'].map(level => ({ name: level, value: materials.reduce((sum, x) => sum + x[level], 0) })) }]
	}));
});
